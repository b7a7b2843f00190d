/*
 * Drives the running app through a DeviceSession: a user is signed in, text commands such as tap,
 * type, wait and screen are run, and their combined transcripts must not contain "threw". Results
 * are then checked either in the backend store through InStore or in the screen listing that the
 * screen command returns. Each test signs in with its own number and starts its own session, which
 * it disposes at the end.
 */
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
        // Their chat with Rūta stands.
        var request = session.AskedForSeat(user, "Rūta");

        // Commands run in order; the waits give the chat screen time to open and the send time to
        // complete before the next step.
        var transcript = await session.OpenListing("Rūta") + await session.Run("tap cstBtnChatWrapper") + await session.Run("wait 1500")
                      + await session.Run("type message Is there room for a bag?")
                      + await session.Run("tap send_message_button") + await session.Run("wait 1500");

        Assert.DoesNotContain("threw", transcript);
        // The chat's messages are read from the backend store, not from the screen.
        Assert.Contains(session.InStore(store => store.Chats.First(c => c.Id == request.ChatId).Messages.Select(m => m.Message.Message).ToList()),
            m => m == "Is there room for a bag?");
    }

    [Fact]
    public async Task A_user_writes_to_the_driver_before_asking_for_a_seat_and_the_chat_stays_open()
    {
        await using var session = await DeviceSession.StartAsync();
        await session.SignIn("61230024");

        var transcript = await session.OpenListing("Rūta") + await session.Run("tap cstBtnChatWrapper") + await session.Run("wait 1500")
                      + await session.Run("type message Is the seat free?")
                      + await session.Run("tap send_message_button") + await session.Run("wait 1500");
        // The screen is listed after sending, to show that the send button is still there.
        var chat = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        Assert.Contains("send_message_button ImageButton shown", chat);
        // No seat request exists here, so the messages of every chat are searched.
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
        // Once the chip is selected, only the electric service stays in the list.
        Assert.DoesNotContain("serviceName TextView \"Compact\"", filter);
    }

    [Fact]
    public async Task A_driver_reserves_the_promotion_package_from_its_details_opened_from_the_cars_package_list()
    {
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        var user = await session.SignInDriver("61230023");

        var transcript = await session.OpenNearestCarsPackages() + await session.Run("tap Weekend deal") + await session.Run("wait 2000")
                         + await session.Run("tap PricingPackageViewModel.Reserve")
                         + await session.Run("tap franchiseButton") + await session.Run("wait 1500");

        Assert.DoesNotContain("threw", transcript);
        // The Yaris is reserved with its service's "Weekend deal".
        Assert.Equal(13, session.InStore(_ => user.Trip?.Package?.PackageId));
    }
}
