using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// A user in debt opens the map's debt notice and pays it from its information screen: the screen closes on the map.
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
}
