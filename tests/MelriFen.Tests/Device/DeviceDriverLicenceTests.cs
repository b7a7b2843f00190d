using MelriFen.Api.Enum;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// A new user adds the driving licence on the phone: the licence number typed in the account's licence step, then
/// confirmed by Smart-ID with the personal code.
/// </summary>
public class DeviceDriverLicenceTests
{
    [Fact]
    public async Task A_new_driver_sends_the_licence_number_and_confirms_it_by_Smart_ID()
    {
        await using var session = await DeviceSession.StartAsync();
        var user = await session.SignIn("61230010");

        var transcript = await session.Run("tap account_status_message") + await session.Run("wait 1500")
                         + await session.Run("tap CompleteAccountViewModel.DriverLicenseStep.NeedToAdd") + await session.Run("wait 1500")
                         + await session.Run("type driverLicenceNumberTextView LT1234567")
                         + await session.Run("tap mainButton") + await session.Run("wait 1500")
                         + await session.Run("tap DriverLicenseVerifyTypeItemPopoverViewModel.SmartId") + await session.Run("wait 1500")
                         + await session.Run("type personalCode 39001010000")
                         + await session.Run("tap actionButton") + await session.Run("wait 3000");

        Assert.DoesNotContain("threw", transcript);
        // The backend offers the check only for a licence number and starts it only with one; the phone's first
        // status request then finds it confirmed.
        Assert.Equal(DriverLicenseStatus.Approved, session.InStore(_ => user.Dokobit));
    }
}
