using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>A car reserved from its drawer with a package of the driver's own time and distance; its price asked again
/// when the time is changed after a visit to the payment cards.</summary>
public class DeviceCustomPackageReserveTests
{
    [Fact]
    public async Task A_driver_reserves_a_car_with_a_custom_package_from_its_package_list()
    {
        // The phone stands by the seeded cars in Vilnius.
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        var user = await session.SignInDriver("61234563");

        var transcript = await session.OpenNearestCarsPackages()
                         + await session.Run("tap PricingPackageViewModel.CustomTitle") + await session.Run("wait 1500");
        // The durations' custom item keeps the km of the package shown (3 hours and 60 km) for a duration of one's own.
        Assert.Contains("DistanceInput EditText \"60\"", await session.Run("screen"));
        transcript += await session.Run("type HoursInput 5") + await session.Run("type DistanceInput 80")
                         + await session.Run("tap CalculateButton") + await session.Run("wait 1500")
                         + await session.Run("tap PricingPackagesCustomViewModel.Reserve") + await session.Run("wait 1500");
        var drawer = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        // The car is reserved with the package of 5 hours and 80 km, the drawer telling it.
        Assert.Equal<(int?, int?)>((300, 80), session.InStore(_ => (user.Trip?.Package?.IncludedMinutes, user.Trip?.Package?.IncludedKm)));
        Assert.Contains("reservationDrawerPricingPackagePurchasePackageTitle TextView \"5 hours and 80 km\" shown", drawer);
    }

    [Fact]
    public async Task An_edit_after_a_visit_to_the_payment_cards_drops_the_price_of_the_old_time()
    {
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        await session.SignInDriver("61234563");

        var transcript = await session.OpenNearestCarsPackages()
                         + await session.Run("tap PricingPackageViewModel.CustomTitle") + await session.Run("wait 1500")
                         + await session.Run("type HoursInput 5") + await session.Run("type DistanceInput 80")
                         + await session.Run("tap CalculateButton") + await session.Run("wait 1500")
                         + await session.Run("tap view_card_wrapper_card_view") + await session.Run("wait 1500")
                         + await session.Run("back") + await session.Run("wait 1500")
                         + await session.Run("type HoursInput 6");
        var screen = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        // The price of 5 hours is gone, and the price of 6 hours is to be calculated.
        Assert.Contains("Price TextView \"- €\"", screen);
        Assert.Contains("CalculateButton MainButton \"PricingPackagesCustomViewModel.CalculatePrice\" shown", screen);
    }
}
