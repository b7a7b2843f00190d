using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Enum;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// A driver whose licence is approved and who is due an identity check starts it from the account screen: Valdalor's
/// SDK hands the identification to the sandbox and the backend puts the check under review.
/// </summary>
public class DeviceIdentityCheckTests
{
    [Fact]
    public async Task A_driver_due_an_identity_check_hands_it_to_valdalor_and_it_goes_under_review()
    {
        await using var session = await DeviceSession.StartAsync();
        var user = await session.SignIn("61230005");
        session.InStore(_ =>
        {
            user.License = DriverLicenseStatus.Approved;
            user.RequiresIdentityCheck = true;
            return user;
        });

        // Back from the background the app signs in with the passcode again and reads the profile.
        var transcript = await session.Run("home") + await session.Run("open") + await session.Run("wait 2000")
                         + await session.Run("tap account_status_message") + await session.Run("wait 1500")
                         + await session.Run("tap CompleteAccountViewModel.IdentityVerification.NeedToAdd") + await session.Run("wait 1500")
                         + await session.Run("tap startVerificationButton") + await session.Run("wait 2000");

        Assert.DoesNotContain("threw", transcript);
        Assert.Contains("identity check of identification", transcript);
        Assert.Equal(IdentityCheckStatus.OnVerification, session.InStore(_ => user.IdentityCheck));
    }
}
