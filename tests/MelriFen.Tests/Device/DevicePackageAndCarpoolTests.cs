using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Enum;
using MelriFen.Backend;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// Jobs a signed-in user does on the phone: a car reserved with a package chosen from its package list, and a seat
/// asked for on a carpool listing given back on the listing's details.
/// </summary>
public class DevicePackageAndCarpoolTests
{
    [Fact]
    public async Task A_driver_reserves_a_car_with_the_package_chosen_from_its_package_list()
    {
        // The phone stands by the seeded cars in Vilnius.
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        var user = await session.SignIn("61234561");
        session.InStore(_ =>
        {
            user.License = DriverLicenseStatus.Approved;
            user.Cards.Add(new() { Id = 9001, Name = "Visa **** 4242", Default = true, Type = CreditCardType.Visa });
            return user;
        });

        var transcript = await session.Run("tap btnNearAssetsEmptyState") + await session.Run("wait 1500")
                         + await session.Run("item radarAssets_listView1 0") + await session.Run("wait 1500")
                         + await session.Run("tap asset_drawer_package_item") + await session.Run("wait 1500")
                         // The costs-and-fees story comes first, once.
                         + await session.Run("tap closeButton") + await session.Run("wait 1500");
        var packages = await session.Run("screen");
        transcript += await session.Run("tap PricingPackageViewModel.Reserve")
                      + await session.Run("tap franchiseButton") + await session.Run("wait 1500");
        var drawer = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + packages);
        Assert.Contains("priceText TextView \"14.90 €\" shown", packages);
        // The durations of the package list: 3 hours.
        Assert.Contains("ValueTextView TextView \"3\" shown", packages);
        Assert.Contains("MeasureTextView TextView \"hours\" shown", packages);
        // The list preselects the 3-hour package of the car's service; the car is reserved with it, the drawer
        // telling its time and distance.
        Assert.Equal(12, session.InStore(_ => user.Trip?.Package?.PackageId));
        Assert.Contains("reservationDrawerPricingPackagePurchasePackageTitle TextView \"3 hours and 60 km\" shown", drawer);
    }

    [Fact]
    public async Task A_passenger_cancels_the_seat_asked_for_on_a_listings_details_and_goes_back_to_the_listings()
    {
        await using var session = await DeviceSession.StartAsync();
        var user = await session.SignIn("61234562");
        // The user asked earlier for a seat in Rūta's car.
        var request = session.InStore(store =>
        {
            var listing = store.Listings.First(l => l.DriverName == "Rūta");
            var chat = new Chat { Id = store.NextId(), ListingId = listing.Id, PassengerId = user.Id };
            store.Chats.Add(chat);
            listing.Requests.Add(new Request { Id = store.NextId(), ChatId = chat.Id, PassengerId = user.Id });
            return listing.Requests.Last();
        });

        var transcript = await session.Run("item viewpager 2") + await session.Run("tap ProfileViewModel.Carpooling");
        foreach (var step in new[] { "arrowForward", "arrowForward", "arrowForward", "finishCheck" })
            transcript += await session.Run("tap " + step);
        transcript += await session.Run("tap ProfileViewModel.Carpooling") + await session.Run("tap btn_Find")
                      + await session.Run("wait 1500") + await session.Run("tap Rūta") + await session.Run("wait 1500");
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
