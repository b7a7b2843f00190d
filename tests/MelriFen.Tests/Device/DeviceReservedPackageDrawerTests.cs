using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>A driver reserves a car with a package: the reserved drawer, before the trip, tells what the package costs.</summary>
public class DeviceReservedPackageDrawerTests
{
    [Fact]
    public async Task A_car_reserved_with_a_package_shows_the_packages_price_in_the_reserved_drawer()
    {
        // The phone stands by the seeded cars in Vilnius.
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        await session.SignInDriver("61234563");

        // The package list preselects the 3-hour package (14.90 €) of the car's service.
        var transcript = await session.OpenNearestCarsPackages()
                         + await session.Run("tap PricingPackageViewModel.Reserve")
                         + await session.Run("tap franchiseButton") + await session.Run("wait 1500");
        var drawer = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        Assert.Contains("reservationDrawerPricingPackagePurchasePackageTitle TextView \"3 hours and 60 km\" shown", drawer);
        Assert.Contains("reservationDrawerPricingPackagePurchasePackagePrice TextView \"14.90 €\" shown", drawer);
    }
}
