using MelriFen.Api.Dto.Enum;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// Jobs a signed-in user does on the phone: a car reserved with a package chosen from its package list, a package
/// bought from the drawer during a pay-as-you-go trip, and a seat asked for on a carpool listing given back on the
/// listing's details.
/// </summary>
public class DevicePackageAndCarpoolTests
{
    [Fact]
    public async Task A_driver_reserves_a_car_with_the_package_chosen_from_its_package_list()
    {
        // The phone stands by the seeded cars in Vilnius.
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        var user = await session.SignInDriver("61234561");

        var transcript = await session.OpenNearestCarsPackages();
        var packages = await session.Run("screen");
        transcript += await session.Run("tap PricingPackageViewModel.Reserve")
                      + await session.Run("tap franchiseButton") + await session.Run("wait 1500");
        var drawer = await session.Run("screen");
        // On the trip, the fuel button shows the PIN of the customer's fuel card.
        transcript += await session.UnlockReservedCar();
        var fuel = await session.Run("tap reservationDrawerRefuelActionButton") + await session.Run("wait 1500") + await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + packages);
        Assert.Contains("priceText TextView \"14.90 €\" shown", packages);
        // The durations of the package list: 3 hours.
        Assert.Contains("ValueTextView TextView \"3\" shown", packages);
        Assert.Contains("MeasureTextView TextView \"hours\" shown", packages);
        // The list preselects the 3-hour package of the car's service; the car is reserved with it, the drawer
        // telling its time and distance and, before the trip, its price.
        Assert.Equal(12, session.InStore(_ => user.Trip?.Package?.PackageId));
        Assert.Contains("reservationDrawerPricingPackagePurchasePackageTitle TextView \"3 hours and 60 km\" shown", drawer);
        Assert.Contains("reservationDrawerPricingPackagePurchasePackagePrice TextView \"14.90 €\" shown", drawer);
        // Before the trip the drawer offers no package to buy (the package screen could not reserve with it).
        Assert.DoesNotContain("reservationPricingPackageSelectButton", drawer);
        Assert.Contains("fuelPINTextView TextView \"5190\" shown", fuel);
    }

    [Fact]
    public async Task A_pay_as_you_go_trip_buys_a_package_from_the_drawer()
    {
        // The phone stands by the seeded cars in Vilnius.
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        var user = await session.SignInDriver("61234564");

        // The pay-as-you-go drawer of the trip offers the packages; the list preselects the 3-hour one, bought.
        var transcript = await session.StartTripInNearestCar()
                         + await session.Run("tap reservationPricingPackageSelectButton") + await session.Run("wait 1500")
                         + await session.Run("tap PricingPackageViewModel.Purchase")
                         + await session.Run("tap PurchasePopoverViewModel.Purchase") + await session.Run("wait 3000");
        var drawer = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        Assert.Equal(12, session.InStore(_ => user.Trip?.Package?.PackageId));
        // The drawer tells the package's time and distance.
        Assert.Contains("reservationDrawerPricingPackageDurationIncludedPurchased TextView \"of 3 h\" shown", drawer);
        Assert.Contains("reservationDrawerPricingPackageDistanceIncludedPurchased TextView \"of 60 km\" shown", drawer);
    }

    [Fact]
    public async Task A_passenger_cancels_the_seat_asked_for_on_a_listings_details_and_goes_back_to_the_listings()
    {
        await using var session = await DeviceSession.StartAsync();
        var user = await session.SignIn("61234562");
        var request = session.AskedForSeat(user, "Rūta");

        var transcript = await session.OpenListing("Rūta");
        var asked = await session.Run("screen");
        transcript += await session.Run("tap btnCancelRequestSeat") + await session.Run("wait 1500");
        var cancelled = await session.Run("screen");
        transcript += await session.Run("tap navigationBarView") + await session.Run("wait 1500");
        var listings = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + asked + cancelled + listings);
        Assert.Contains("btnCancelRequestSeat Button \"CarpoolDetailsViewModel.CancelRequest\" shown", asked);
        Assert.Equal(CarpoolRequestStatus.Canceled, session.InStore(_ => request.Status));
        Assert.Contains("btnBookRide Button \"CarpoolDetailsViewModel.RequestSeat\" shown", cancelled);
        Assert.Contains("carpool_listing_driver_name TextView \"Rūta\" shown", listings);
        Assert.DoesNotContain("btnBookRide", listings);
    }
}
