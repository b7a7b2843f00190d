/*
 * Intro screen for the work profile with two actions. The main button opens the add-company form.
 * The secondary button opens, in an external browser, a business registration page picked by the
 * current country and UI language, and shows an error when no page is known.
 */
using System.Globalization;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.Country;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;

namespace MelriFen.Core.ViewModels.Profile.WorkProfile;

public class WorkProfileOnboardingViewModel : BaseViewModel
{
    public WorkProfileOnboardingViewModel()
    {
        MainButtonCommand = new AsyncCommand(MainButtonCommandBehaviour);
        SecondaryButtonCommand = new AsyncCommand(SecondaryButtonCommandBehaviour);
    }

    public AsyncCommand MainButtonCommand { get; set; }
    public AsyncCommand SecondaryButtonCommand { get; set; }
    /// <summary>
    /// The presentation type is overridden so iOS shows this screen as
    /// `PopOverModalWrappedInNavController`.
    /// </summary>
    public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

    private async Task MainButtonCommandBehaviour()
    {
        await Navigation.Navigate<WorkProfileAddCompanyViewModel>();
    }

    /// <summary>
    /// Returns the notification or browser task directly instead of awaiting it. An empty address
    /// is logged and shown as an unknown error.
    /// </summary>
    private Task SecondaryButtonCommandBehaviour()
    {
        string? registerCompanyUrl = GetRegisterCompanyUrl();
        if (string.IsNullOrEmpty(registerCompanyUrl))
        {
            Utils.Logger.Error("Register company Url is null");
            return CommonService.NotificationService.UnknownErrorAsync();
        }
        
        return Browser.OpenAsync(registerCompanyUrl, BrowserLaunchMode.External);
    }

    private string? GetRegisterCompanyUrl()
    {
        // The country is read from the container on each tap, so it follows the current country
        // setting.
        CountryCode countryCode = Mvx.IoCProvider!.Resolve<ICountryManager>().CurrentCountry;

        // Each supported country returns its local-language page only when the UI culture name
        // exactly matches that country's culture; any other culture gets the English page.
        if (countryCode == CountryCode.LT)
        {
            if (CultureInfo.CurrentUICulture.ToString() == "lt-LT") return "https://carsharing-lt.example/lt/verslo-klientai/";
            return "https://carsharing-lt.example/en/business/";
        }

        if (countryCode == CountryCode.LV)
        {
            if (CultureInfo.CurrentUICulture.ToString() == "lv-LV") return "https://carsharing-lv.example/lv/biznesam/";
            return "https://carsharing-lv.example/en/business/";
        }

        if (countryCode == CountryCode.EE)
        {
            if (CultureInfo.CurrentUICulture.ToString() == "et-EE") return "https://carsharing-ee.example/ee/ariklient/";
            return "https://carsharing-ee.example/en/business/";
        }

        // Countries other than these three give an empty string, which the caller treats as an
        // error.
        return string.Empty;
    }
}
