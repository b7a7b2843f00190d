using System.Text.RegularExpressions;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>A trip started from a reservation that was extended, a package bought on it from the drawer.</summary>
public class DeviceExtendedReservationTripTests
{
    [Fact]
    public async Task A_trip_started_from_an_extended_reservation_buys_a_package_from_the_drawer()
    {
        // The phone stands by the seeded cars in Vilnius.
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        var user = await session.SignInDriver("61230051");

        // The nearest car reserved with its 3-hour package and the franchise, the reservation extended from the
        // drawer's header, then the car unlocked.
        var transcript = await session.OpenNearestCarsPackages()
                         + await session.Run("tap PricingPackageViewModel.Reserve") + await session.Run("tap franchiseButton")
                         + await session.Run("wait 2000") + await session.Run("tap reservationHatActionButton")
                         + await session.Run("tap MinimalTripPricePopoverViewModel.AlertActionTitleExtend") + await session.Run("wait 2000");
        // The header counts the paid time up from the extension.
        var extended = HeaderTime(await session.Run("screen"));
        transcript += await session.Run("wait 2000");
        var later = HeaderTime(await session.Run("screen"));
        transcript += await session.UnlockReservedCar();
        // The weekend deal bought from the drawer's package button.
        transcript += await session.Run("tap reservationPackageExtendButton") + await session.Run("wait 2000")
                      + await session.Run("tap Weekend deal") + await session.Run("tap PricingPackageViewModel.Purchase")
                      + await session.Run("tap PurchasePopoverViewModel.Purchase") + await session.Run("wait 3000");
        var drawer = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        Assert.StartsWith("00:", extended);
        Assert.NotEqual(extended, later);
        Assert.Equal(13, session.InStore(_ => user.Trip?.Package?.PackageId));
        Assert.Contains("reservationDrawerPricingPackageDistanceIncludedPurchased TextView \"of 400 km\" shown", drawer);
    }

    private static string HeaderTime(string screen) => Regex.Match(screen, "reservationHeaderDuration TextView \"([^\"]*)\"").Groups[1].Value;
}
