/*
 * Runs account jobs through the Core services and view models resolved from MvvmCross, against the
 * backend run by the shared JobsHost. Each test signs in with host.SignIn, calls the services much
 * as the screens would, and checks the results with Ok (imported from JobsHost) or by reading the
 * backend store through InStore. Tests in the "Jobs" collection share that host, so the country
 * test puts LT back before it ends.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Enum;
using MelriFen.Api.Models;
using MelriFen.Core;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CountrySwitch;
using MelriFen.Core.Services.Business.Dokobit;
using MelriFen.Core.Services.Business.DriverLicense;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Services.Internal.TranslationsService;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.Seb;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using MelriFen.Core.ViewModels.Profile.WorkProfile;
using Microsoft.Maui.Storage;
using MvvmCross;
using Newtonsoft.Json.Linq;
using Xunit;
using static MelriFen.Tests.Jobs.JobsHost;

namespace MelriFen.Tests.Jobs;

/// <summary>
/// The account's jobs: passcode, profile, driver's licence, country, the app's texts.
/// </summary>
[Collection("Jobs")]
public class AccountJobTests(JobsHost host)
{
    /// <summary>
    /// Resolves a registered service from the container.
    /// </summary>
    private static T Get<T>() where T : class => Mvx.IoCProvider.Resolve<T>();

    [Fact]
    public async Task Passcode_set_at_sign_in_is_checked_at_the_next_sign_in()
    {
        var user = await host.SignIn();
        var auth = Get<IAuthorizeService>();
        var passcode = Get<IPasscodeService>();
        // SignIn leaves the user with passcode 1234 stored at the backend.
        Assert.Equal("1234", host.InStore(_ => user.Passcode));

        // Signing in again on the same device returns a user who must still enter the passcode.
        Ok(await auth.LoginAsync(user.FullPhone));
        Assert.True(auth.CurrentUser.PassCodeNeeded);
        // A wrong passcode is refused with PassCodeIncorrect and leaves the plain LoggedIn status.
        Assert.Equal("PassCodeIncorrect", (await passcode.LoginWithPasscode("4321")).MessageKey);
        Assert.Equal(AuthStatus.LoggedIn, auth.Status);

        Ok(await passcode.LoginWithPasscode("1234"));
        Assert.Equal(AuthStatus.LoggedInWithPasscode, auth.Status);
        // After the right passcode the status becomes LoggedInWithPasscode and the passcode is
        // recorded on this device.
        Assert.True(await passcode.IsPasscodeSavedOnThisDevice());
        // The passcode's token opens the routes that ask for it.
        Ok(await Get<IReservationService>().PayAll());
    }

    [Fact]
    public async Task Profile_edit_changes_the_e_mail_and_address_the_profile_shows()
    {
        await host.SignIn("Rasa");
        var profile = Get<IUserProfileService>();

        Ok(await profile.ChangeEmail("rasa.new@example.com"));
        Ok(await profile.UpdateAddress(new AddressProfileDataDto { StreetAddress = "Gedimino pr. 9", City = "Vilnius", ZipCode = "01103" }));
        Ok(await profile.UpdateProfileData(new UserProfileDto { AcceptsAdvertisingEmail = true }));

        // Each change is read back through a different call: GetBase for the name, e-mail and
        // street, GetAddress for the city, and RequestUserProfileDataUpdate for the advertising
        // flag.
        var data = (await profile.GetBase()).Result;
        Assert.Equal(("Rasa", "rasa.new@example.com", "Gedimino pr. 9"), (data.UserName, data.UserEmail, data.StreetAddress));
        Assert.Equal("Vilnius", (await profile.GetAddress()).Result.City);
        Assert.True((await profile.RequestUserProfileDataUpdate()).AcceptsAdvertisingEmail);
    }

    [Fact]
    public async Task Driver_licence_checked_by_Smart_ID_is_approved()
    {
        await host.SignIn();
        var profile = Get<IUserProfileService>();
        var dokobit = Get<IDokobitService>();
        // The licence number and country must offer the SmartId method before the verification
        // starts.
        Assert.True((await profile.GetAvailableDlMethodsByCountryCode("LT1234567", "LT")).Result.SmartId);

        var started = await dokobit.StartSmartIdVerification(new SmartIdVerificationParamsModel
        {
            PersonalCode = "39001010000", DriverLicenseNumber = "LT1234567", DriverLicenseCountryCode = "LT", SmartIdCountryCode = "LT",
        });
        // The started verification returns a code of exactly four digits.
        Assert.Matches("^[0-9]{4}$", started.Result.Code);

        // The status is read straight after starting and must already be Approved; the profile's
        // base data then shows the licence as Finished.
        Assert.Equal(DriverLicenseStatus.Approved, (await dokobit.GetVerificationStatus()).Result.ValidationStatus);
        Assert.Equal(MyProfileDriverLicenseStatus.Finished, (await profile.GetBase()).Result.DriversLicenseStatus);
    }

    [Fact]
    public async Task Driver_licence_checked_by_Valdalor_is_approved()
    {
        await host.SignIn();
        var licence = Get<IDriverLicenseService>();

        var token = await licence.GetValdalorToken();
        Ok(token);
        // The token must be non-empty before the completion step is called.
        Assert.NotEmpty(token.Result);
        // The identity SDK runs on the phone with that token, then the app asks for the check.
        Ok(await licence.ValdalorCompleted());

        Assert.Equal(MyProfileDriverLicenseStatus.Finished, (await Get<IUserProfileService>().GetBase()).Result.DriversLicenseStatus);
    }

    [Fact]
    public async Task A_company_added_with_its_card_is_an_account_to_switch_to()
    {
        var person = await host.SignIn();
        var company = ViewModelLoader.Load<WorkProfileAddCompanyViewModel>();
        company.SuggestionSearchText = "302000002";
        // The suggestion search runs asynchronously, so the test waits until the first suggestion
        // has a company name.
        Assert.True(await Eventually(() => company.Suggestions?.FirstOrDefault()?.CompanyName != null));
        company.SelectCompanyCodeCommand.Execute(company.Suggestions[0]);
        await company.ContinueCommand.ExecuteAsync();

        // The bank's page takes the card, then the app's web view completes.
        var bank = host.Presenter.Shown.OfType<SebWebViewModel>().Last();
        // Redirects are not followed, so only the payment link itself is requested.
        using (var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
        {
            await browser.GetAsync(bank.PaymentLink);
        }

        bank.CompleteCommand.Execute();
        // The company account appears at the backend only after completion, so its count is
        // polled.
        Assert.True(await Eventually(() => host.InStore(_ => person.Companies.Count) == 1));

        var switcher = ViewModelLoader.Load<SwitchUserPopoverViewModel>();
        await switcher.ShowSwitchUserPopover();
        // Switching to the company makes its e-mail the username and IsCompany true, and the
        // passcode must be entered again.
        await switcher.MyData.Single(a => a.ItemType == SwitchUserItemType.Company).ItemCommand.ExecuteAsync();

        var user = Get<IAuthorizeService>().CurrentUser;
        Assert.Equal(("hello@studio.example", true), (user.Username, user.IsCompany));
        Ok(await Get<IPasscodeService>().LoginWithPasscode("1234"));
        Assert.True((await Get<IUserProfileService>().RequestUserProfileDataUpdate()).IsCompany);
    }

    [Fact]
    public async Task Switching_country_lists_its_agreements_and_signs_in_there()
    {
        var user = await host.SignIn();
        var countries = Get<ICountryManager>();
        var agreements = await Get<ISwitchCountryService>().GetAgreements(CountryCode.LV);
        Assert.NotEmpty(agreements);
        // None of LV's agreements is confirmed before the switch.
        Assert.DoesNotContain(agreements, a => a.Confirmed);

        try
        {
            await countries.SetCountry(CountryCode.LV);

            Assert.Equal(CountryCode.LV, countries.CurrentCountry);
            Assert.Contains("LV", Get<IAuthorizeService>().CurrentUser.Countries);
            Assert.Contains("LV", host.InStore(_ => user.Countries.ToList()));
            // The chosen country is kept in preferences as the enum's integer value.
            Assert.Equal((int)CountryCode.LV, Preferences.Get("SelectedCountry", 0));
        }
        finally
        {
            // Switches back to LT even when an assertion fails, because later tests in the shared
            // collection run with LT.
            await countries.SetCountry(CountryCode.LT);
        }
    }

    [Fact]
    public async Task Texts_changed_at_the_backend_are_downloaded_and_shown()
    {
        var english = new System.Globalization.CultureInfo("en-US");
        // Before the download, an unknown term translates to itself.
        Assert.Equal("JobsTestTerm", "JobsTestTerm".GetTranslated(english));
        host.InStore(s =>
        {
            s.Seed.Translations["en"].Add(new JObject { ["term"] = "JobsTestTerm", ["definition"] = "Downloaded text" });
            // InStore needs a result, so the lambda returns the new update time; setting it a
            // second ahead makes the backend report the texts as updated after anything fetched
            // earlier.
            return s.TranslationsUpdated = DateTime.UtcNow.AddSeconds(1);
        });

        // InitializeService fetches the texts again, after which the same term resolves to the
        // downloaded definition.
        await Get<ITranslationsService>().InitializeService();

        Assert.Equal("Downloaded text", "JobsTestTerm".GetTranslated(english));
    }
}
