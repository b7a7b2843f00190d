using System.Text.RegularExpressions;
using MelriFen.Api.Dto;
using MelriFen.Api.Enum;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// A user in debt opens the map's debt notice and pays it from its information screen: the screen closes on the map;
/// or pays it from the unpaid trip's details in the trip history.
/// </summary>
public class DeviceDebtPaidTests
{
    [Fact]
    public async Task Paying_the_debt_from_its_notice_closes_the_notice_screen_on_the_map()
    {
        await using var session = await DeviceSession.StartAsync();
        var user = session.InStore(store => store.FindUser("+37069990001"));
        var transcript = await session.SignInSeeded("69990001");

        // The cookies and account screens opened at sign-in are closed first.
        transcript += await session.Run("back") + await session.Run("back")
                      + await session.Run("tap error_message") + await session.Run("wait 1500")
                      + await session.Run("tap btnMain") + await session.Run("wait 1000")
                      + await session.Run("tap UserNotificationsPaymentYesCharge") + await session.Run("wait 3000");
        var screen = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        Assert.Contains("shown: StatefulPopoverView", transcript);
        Assert.Equal(0m, session.InStore(_ => user.Debt));
        Assert.DoesNotContain("InformationViewModel.UserInDebtHeader", screen);
        Assert.Contains("error_message ErrorMessageWidget gone", screen);
        Assert.Contains("marker m0 (MarkerTag<CityModel>)", screen);
    }

    [Fact]
    public async Task A_trip_paid_from_its_details_is_shown_paid_where_it_ends_its_month_in_the_trip_history()
    {
        await using var session = await DeviceSession.StartAsync();
        var user = session.InStore(store => store.FindUser("+37069990001"));
        // Today's unpaid trip is the last of this month's trips, a trip of last month after it.
        var now = DateTimeOffset.UtcNow;
        session.InStore(_ =>
        {
            user.History.Add(new ReservationHistoryDto { Id = 7001, Make = "Toyota", Model = "Yaris", StartDateTime = now.AddHours(-2),
                TotalPriceWithVAT = user.Debt, UnpaidAmount = (double)user.Debt, ReservationStatus = ReservationStatus.Finished });
            user.History.Add(new ReservationHistoryDto { Id = 7000, Make = "Renault", Model = "Zoe", StartDateTime = now.AddMonths(-1),
                TotalPriceWithVAT = 10m, ReservationStatus = ReservationStatus.Finished });
            return user;
        });
        var transcript = await session.SignInSeeded("69990001") + await session.Run("back") + await session.Run("back")
                         + await session.Run("item navigation 2") + await session.Run("wait 2000")
                         + await session.Run("tap ProfileViewModel.MyTrips") + await session.Run("wait 2000");
        Assert.Equal("shown", UnpaidMark(await session.Run("screen")));

        transcript += await session.Run("tap Toyota Yaris") + await session.Run("wait 2000")
                      + await session.Run("tap pay_now_main_button") + await session.Run("wait 1500")
                      + await session.Run("tap UserNotificationsPaymentYesCharge") + await session.Run("wait 3000")
                      + await session.Run("back") + await session.Run("wait 2000");

        Assert.DoesNotContain("threw", transcript);
        Assert.Equal(0m, session.InStore(_ => user.Debt));
        Assert.Equal("gone", UnpaidMark(await session.Run("screen")));
    }

    /// <summary>The unpaid trip's attention icon in the trip history.</summary>
    private static string UnpaidMark(string screen) =>
        Regex.Match(screen, "\"Toyota Yaris\".*?attentionIconImageView CachedImage (\\w+)", RegexOptions.Singleline).Groups[1].Value;
}
