using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// A job a signed-in user does on the phone: a carpool listing made with its departure picked in the date and time
/// pickers.
/// </summary>
public class DeviceListingDepartureTests
{
    [Fact]
    public async Task A_listing_made_with_its_departure_picked_for_tomorrow_at_half_past_eight_shows_it_in_the_listings()
    {
        await using var session = await DeviceSession.StartAsync();
        var user = await session.SignIn("61234591");
        session.InStore(_ => user.CarpoolAgreementAccepted = true);

        // From the profile's carpooling, its rules gone through, a listing from Vilnius to Kaunas for 5 €.
        var transcript = await session.OpenCarpooling() + await session.Run("tap btn_Create") + await session.Run("wait 1500")
                         + await session.Run("tap etDepartureDate") + await session.PickDateAndTime(DateTime.Today.AddDays(1).AddHours(8.5));
        foreach (var (field, city) in new[] { ("etFrom", "Vilnius"), ("etTo", "Kaunas") })
            transcript += await session.Run("tap " + field) + await session.Run("wait 1500")
                          + await session.Run("tap " + city) + await session.Run("wait 1500");
        transcript += await session.Run("type etPrice 5") + await session.Run("tap create_listing_item_fragment_button_create")
                      + await session.Run("wait 2000");
        var listings = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + listings);
        Assert.Contains("carpool_listing_date TextView \"MyCarpoolListingViewModel.Tomorrow\" shown", listings);
        Assert.Contains("carpool_listing_time TextView \"08:30\" shown", listings);
    }
}
