/*
 * Registers a user by phone through the registration service, signs in, sets a passcode, and adds
 * a company account straight into the backend store. The switch-user popover then moves the
 * session to the company account and back to the personal one.
 */
using MelriFen.Backend;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using MvvmCross;
using Xunit;
using static MelriFen.Tests.Jobs.JobsHost;

namespace MelriFen.Tests.Jobs;

/// <summary>
/// Switching between the personal account and a company's for a user who signed up by phone and gave no e-mail.
/// </summary>
[Collection("Jobs")]
public class AccountSwitchJobTests(JobsHost host)
{
    private static T Get<T>() where T : class => Mvx.IoCProvider.Resolve<T>();

    [Fact]
    public async Task A_user_with_no_e_mail_switches_to_the_company_account_and_back_to_the_personal_one()
    {
        // Signed up by phone only, as on the phone's sign-in screens; a company's account opened since.
        const string phone = "+37069880001";
        var registration = Get<IRegistrationService>();
        Ok(await registration.StartRegistration(phone));
        // The confirmation code is read from the store, where it is keyed by the phone's digits
        // from Http.Digits.
        Ok(await registration.ConfirmRegistration(phone, host.InStore(s => s.Registrations[Http.Digits(phone)].Code)));
        Ok(await Get<IAuthorizeService>().LoginAsync(phone));
        Assert.True(await Get<IPasscodeService>().CreatePasscode("1234"));
        host.InStore(s =>
        {
            // InStore needs a result, so the lambda adds the company with a new id from NextId and
            // returns 0.
            s.FindUser(phone).Companies.Add(new CompanyAccount { Id = s.NextId(), Email = "fleet@studio.example", Company = s.Seed.Companies[1] });
            return 0;
        });

        var switcher = ViewModelLoader.Load<SwitchUserPopoverViewModel>();
        await switcher.ShowSwitchUserPopover();
        // Before any switch, the personal account is the selected one.
        Assert.True(switcher.MyData.Single(a => a.ItemType == SwitchUserItemType.Personal).IsSelected);
        await switcher.MyData.Single(a => a.ItemType == SwitchUserItemType.Company).ItemCommand.ExecuteAsync();
        // The company session needs the passcode that was created earlier.
        Ok(await Get<IPasscodeService>().LoginWithPasscode("1234"));

        // A fresh popover is loaded so that its list reflects the company session.
        switcher = ViewModelLoader.Load<SwitchUserPopoverViewModel>();
        await switcher.ShowSwitchUserPopover();
        await switcher.MyData.Single(a => a.ItemType == SwitchUserItemType.Personal).ItemCommand.ExecuteAsync();

        var user = Get<IAuthorizeService>().CurrentUser;
        // Back on the personal account, the username is the phone exactly as given and IsCompany
        // is false.
        Assert.Equal((phone, false), (user.Username, user.IsCompany));
    }
}
