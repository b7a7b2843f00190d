using MelriFen.Api.Enum;
using MelriFen.Backend;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// Jobs a signed-in user does on the phone: a message written in the chat opened from a listing's details (with a
/// seat asked for, and before), the filter's Electric chip, and a promotion package reserved from its details opened
/// from the car's package list.
/// </summary>
public class DeviceChatFilterAndPromotionTests
{
    [Fact]
    public async Task A_passenger_writes_to_the_driver_in_the_chat_opened_from_the_listings_details()
    {
        await using var session = await DeviceSession.StartAsync();
        var user = await session.SignIn("61230021");
        // The user asked earlier for a seat in Rūta's car: their chat with her stands.
        var chat = session.InStore(store =>
        {
            var listing = store.Listings.First(l => l.DriverName == "Rūta");
            var c = new Chat { Id = store.NextId(), ListingId = listing.Id, PassengerId = user.Id };
            store.Chats.Add(c);
            listing.Requests.Add(new Request { Id = store.NextId(), ChatId = c.Id, PassengerId = user.Id });
            return c;
        });

        var transcript = await session.Run("item viewpager 2") + await session.Run("tap ProfileViewModel.Carpooling");
        foreach (var step in new[] { "arrowForward", "arrowForward", "arrowForward", "finishCheck" })
            transcript += await session.Run("tap " + step);
        transcript += await session.Run("tap ProfileViewModel.Carpooling") + await session.Run("tap btn_Find")
                      + await session.Run("wait 1500") + await session.Run("tap Rūta") + await session.Run("wait 1500")
                      + await session.Run("tap cstBtnChatWrapper") + await session.Run("wait 1500")
                      + await session.Run("type message Is there room for a bag?")
                      + await session.Run("tap send_message_button") + await session.Run("wait 1500");

        Assert.DoesNotContain("threw", transcript);
        Assert.Contains(session.InStore(_ => chat.Messages.Select(m => m.Message.Message).ToList()), m => m == "Is there room for a bag?");
    }

    [Fact]
    public async Task A_user_writes_to_the_driver_before_asking_for_a_seat_and_the_chat_stays_open()
    {
        await using var session = await DeviceSession.StartAsync();
        await session.SignIn("61230024");

        var transcript = await session.Run("item viewpager 2") + await session.Run("tap ProfileViewModel.Carpooling");
        foreach (var step in new[] { "arrowForward", "arrowForward", "arrowForward", "finishCheck" })
            transcript += await session.Run("tap " + step);
        transcript += await session.Run("tap ProfileViewModel.Carpooling") + await session.Run("tap btn_Find")
                      + await session.Run("wait 1500") + await session.Run("tap Rūta") + await session.Run("wait 1500")
                      + await session.Run("tap cstBtnChatWrapper") + await session.Run("wait 1500")
                      + await session.Run("type message Is the seat free?")
                      + await session.Run("tap send_message_button") + await session.Run("wait 1500");
        var chat = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        Assert.Contains("send_message_button ImageButton shown", chat);
        Assert.Contains(session.InStore(store => store.Chats.SelectMany(c => c.Messages).Select(m => m.Message.Message).ToList()),
            m => m == "Is the seat free?");
    }

    [Fact]
    public async Task The_Electric_chip_keeps_the_electric_service()
    {
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        await session.SignIn("61230022");

        var transcript = await session.Run("tap bottom_sheet_filter_button") + await session.Run("wait 2000")
                         + await session.Run("tap AssetFilterViewModel.Electric");
        var filter = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + filter);
        Assert.Contains("serviceName TextView \"Electric\" shown", filter);
        Assert.DoesNotContain("serviceName TextView \"Compact\"", filter);
    }

    [Fact]
    public async Task A_driver_reserves_the_promotion_package_from_its_details_opened_from_the_cars_package_list()
    {
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        var user = await session.SignIn("61230023");
        session.InStore(_ =>
        {
            user.License = DriverLicenseStatus.Approved;
            user.Cards.Add(new() { Id = 9001, Name = "Visa **** 4242", Default = true, Type = CreditCardType.Visa });
            return user;
        });

        var transcript = await session.Run("tap btnNearAssetsEmptyState") + await session.Run("wait 1500")
                         + await session.Run("item radarAssets_listView1 0") + await session.Run("wait 1500")
                         + await session.Run("tap asset_drawer_package_item") + await session.Run("wait 1500")
                         + await session.Run("tap closeButton") + await session.Run("wait 1500")
                         + await session.Run("tap Weekend deal") + await session.Run("wait 2000")
                         + await session.Run("tap PricingPackageViewModel.Reserve")
                         + await session.Run("tap franchiseButton") + await session.Run("wait 1500");

        Assert.DoesNotContain("threw", transcript);
        // The Yaris is reserved with its service's "Weekend deal".
        Assert.Equal(13, session.InStore(_ => user.Trip?.Package?.PackageId));
    }
}
