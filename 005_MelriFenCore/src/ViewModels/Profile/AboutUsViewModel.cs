/*
 * Builds the About Us screen's grouped entries from fixed social links, the legal and rule
 * documents the user can open, and settings flags. Initialize starts a delayed background load:
 * FetchAgreements fills Agreements from the profile service and then appends carpool agreements,
 * and after that LoadItems turns what was found into entries under three AboutUsItemType groups.
 * The entries reuse the command instances made in the constructor, so each command's behaviour
 * reads Agreements and the settings when it runs, not when the entry was made. A document command
 * opens the document's URL in the external browser, or goes to AgreementsViewModel when the user
 * has not yet confirmed that agreement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Carpool;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Misc.FinesAndDamages;
using MvvmCross.Commands;
using Plugin.StoreReview;

namespace MelriFen.Core.ViewModels.Profile
{
    public class AboutUsViewModel : BaseViewModel
    {
        /// <summary>
        /// The profile service supplies the general agreements and ProfileData, which decides
        /// whether the carpool fetch runs and whether cashback rules are listed.
        /// </summary>
        IUserProfileService _userProfileService;
        ICarpoolService _carpoolService;
        ICountryManager _countryManager;
        IDevice _device;
        /// <summary>
        /// Starts as true so the view shows loading until the finally block in Initialize clears
        /// it, whether the load worked or failed.
        /// </summary>
        private bool _isLoading = true;


        public AboutUsViewModel(
            IUserProfileService userProfileService, 
            ICarpoolService carpoolService, 
            ICountryManager countryManager,
            IDevice device)
        {
            _userProfileService = userProfileService;
            _carpoolService = carpoolService;
            _countryManager = countryManager;
            _device = device;

            // Starts as an empty list so LoadItems and the command behaviours can search it before
            // any fetch, and so a failed general fetch leaves a list that the carpool fetch can
            // still append to.
            Agreements = new List<AgreementDto>();

            // Every command is made once here, so the same instance is shared by the entry that
            // shows it and by any other binding to the property.
            OpenInstagramCommand = new MvxAsyncCommand(OpenInstagramCommandBehavior);
            OpenFacebookCommand = new MvxAsyncCommand(OpenFacebookCommandBehavior);
            OpenPrivacyPolicyCommand = new MvxAsyncCommand(OpenPrivacyPolicyCommandBehavior);
            OpenTermsAndConditionsCommand = new MvxAsyncCommand(OpenTermsAndConditionsCommandBehavior);
            OpenCarpoolRulesCommand = new MvxAsyncCommand(OpenCarpoolRulesCommandBehavior);
            OpenLinkedInCommand = new MvxAsyncCommand(OpenLinkedInCommandBehavior);
            GoToStoreCommand = new MvxAsyncCommand(GoToStoreCommandBehaviour);
            OpenFinesAndDamagesCommand = new MvxAsyncCommand(OpenFinesAndDamagesCommandBehavior);
			OpenONRulesCommand = new MvxAsyncCommand(OpenONRulesCommandBehavior);
			OpenDiscountRulesCommand = new MvxAsyncCommand(OpenDiscountRulesCommandBehavior);
        }


        /// <summary>
        /// Null until the first LoadItems call; after that it always holds the three keys Social,
        /// Legal and Other, each with a list whose order is the order the entries were added.
        /// </summary>
        public Dictionary<AboutUsItemType, List<AboutUsItemViewModel>> Items { get; set; }

        /// <summary>
        /// Replaced with the general result on a successful fetch, then extended in place with
        /// carpool agreements; LoadItems and the open commands look up entries by AgreementType.
        /// </summary>
        public List<AgreementDto> Agreements { get; private set; }

        /// <summary>
        /// Has a private setter that raises a change notification, so the view can track the
        /// loading state; only the background load in Initialize sets it to false.
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            private set
            {
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }


        public IMvxAsyncCommand OpenFacebookCommand { get; private set; }
        public IMvxAsyncCommand OpenInstagramCommand { get; private set; }
        public IMvxAsyncCommand OpenPrivacyPolicyCommand { get; private set; }
        public IMvxAsyncCommand OpenTermsAndConditionsCommand { get; private set; }
        public IMvxAsyncCommand OpenCarpoolRulesCommand { get; private set; }
        public IMvxAsyncCommand OpenLinkedInCommand { get; private set; }
        public IMvxAsyncCommand GoToStoreCommand { get; private set; }
        public IMvxAsyncCommand OpenFinesAndDamagesCommand { get; private set; }
		public IMvxAsyncCommand OpenONRulesCommand { get; private set; }
		public IMvxAsyncCommand OpenDiscountRulesCommand { get; private set; }

		/// <summary>
		/// The fetch and load run after a 310 ms delay on a continuation that is not awaited, so
		/// Initialize returns at once. Exceptions thrown inside that continuation are logged and
		/// shown as an unknown error, and IsLoading is cleared either way.
		/// </summary>
		public override Task Initialize()
        {
            Task.Delay(310).ContinueWith(async _ =>
            {
                try
                {
                    // Agreements must be fetched before LoadItems, because the legal and carpool
                    // entries are added only for agreement types found in the list.
                    await FetchAgreements();
                    LoadItems();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    await CommonService.NotificationService.UnknownErrorAsync();
                }
                finally
                {
                    IsLoading = false;
                }
            });

            return base.Initialize();
        }

        /// <summary>
        /// Appends entries to the group lists in a fixed order: Social gets four, Legal gets up to
        /// three and Other up to three. With only a Privacy agreement and no rule URLs, Legal holds
        /// Privacy then Fines and Damages, and Other stays empty.
        /// </summary>
        void LoadItems()
        {
            // The dictionary is built lazily on the first call; a later call reuses it and appends
            // to the existing lists.
            if (Items == null)
            {
                InitializeItemsDictionary();
            }

            Items[AboutUsItemType.Social].Add(new AboutUsItemViewModel("AboutUsViewModel.Instagram".GetTranslated(), OpenInstagramCommand));
            Items[AboutUsItemType.Social].Add(new AboutUsItemViewModel("AboutUsViewModel.Facebook".GetTranslated(), OpenFacebookCommand));
            Items[AboutUsItemType.Social].Add(new AboutUsItemViewModel("AboutUsViewModel.LinkedIn".GetTranslated(), OpenLinkedInCommand));
            // The store-rating title is a format string; the store name from the device is placed
            // into its first placeholder.
            Items[AboutUsItemType.Social].Add(
                new AboutUsItemViewModel(
                    string.Format("ProfileViewModel.RateInStore".GetTranslated(), _device.GetStoreName), GoToStoreCommand));

            // The privacy entry is listed only when a Privacy agreement was fetched;
            // OpenPrivacyPolicyCommandBehavior relies on finding it.
            if (Agreements.FirstOrDefault(x => x.AgreementType == AgreementType.Privacy) != null)
            {
                Items[AboutUsItemType.Legal].Add(new AboutUsItemViewModel("AboutUsViewModel.Privacy".GetTranslated(), OpenPrivacyPolicyCommand));
            }
            if (Agreements.FirstOrDefault(x => x.AgreementType == AgreementType.Terms) != null)
            {
                Items[AboutUsItemType.Legal].Add(new AboutUsItemViewModel("AboutUsViewModel.Tnc".GetTranslated(), OpenTermsAndConditionsCommand));
            }
            
            // Fines and Damages is listed whatever agreements were fetched, because it opens a
            // screen and not an agreement URL.
            Items[AboutUsItemType.Legal].Add(new AboutUsItemViewModel("AboutUsViewModel.FinesAndDamages".GetTranslated(), OpenFinesAndDamagesCommand));
            
            // Carpool rules come only from FetchCarpoolAgreements, so this entry is missing
            // whenever that fetch was skipped or failed.
            if (Agreements.FirstOrDefault(x => x.AgreementType == AgreementType.CarpoolRules) != null)
            {
                Items[AboutUsItemType.Other].Add(new AboutUsItemViewModel("AboutUsViewModel.CarpoolRules".GetTranslated(), OpenCarpoolRulesCommand));
            }

            // Cashback rules are hidden for company profiles and need the English URL, which
            // serves as the fallback in OpenONRulesCommandBehavior. A null ProfileData hides
            // them.
            if (_userProfileService.ProfileData != null && !_userProfileService.ProfileData.IsCompany && AppSettingsViewModel.Instance.ShowLoyaltyProgram &&
                !string.IsNullOrEmpty(AppSettingsViewModel.Instance.CashbackRulesUrlENLang))
            {
                Items[AboutUsItemType.Other].Add(new AboutUsItemViewModel("AboutUsViewModel.ONRules"
                .GetTranslated(), OpenONRulesCommand));
            }

            // Only the English discount URL is checked, because OpenDiscountRulesCommandBehavior
            // falls back to it when the main-language URL cannot be used.
            if (!string.IsNullOrEmpty(AppSettingsViewModel.Instance.DiscountRulesUrlENLang))
            {
                Items[AboutUsItemType.Other].Add(new AboutUsItemViewModel("AboutUsViewModel.DiscountRules".GetTranslated(), OpenDiscountRulesCommand));
            }

            // The lists were changed in place, so a single notification on Items after every group
            // is filled tells bindings to read the whole dictionary again.
            RaisePropertyChanged(() => Items);
        }

        /// <summary>
        /// Creates an entry for each of the three groups, so that the indexer in LoadItems always
        /// finds the key it writes to.
        /// </summary>
        private void InitializeItemsDictionary()
        {
            Items = new Dictionary<AboutUsItemType, List<AboutUsItemViewModel>>();

            Items.Add(AboutUsItemType.Social, new List<AboutUsItemViewModel>());
            Items.Add(AboutUsItemType.Legal, new List<AboutUsItemViewModel>());
            Items.Add(AboutUsItemType.Other, new List<AboutUsItemViewModel>());
        }

        async Task OpenFinesAndDamagesCommandBehavior()
        {
            await Navigation.Navigate<FinesAndDamagesViewModel>();
        }

        /// <summary>
        /// Opening the store page is a synchronous call, so a completed task is returned to satisfy
        /// the async command signature.
        /// </summary>
        Task GoToStoreCommandBehaviour()
        {
            CrossStoreReview.Current.OpenStoreReviewPage(_device.AppStoreId);
            return Task.FromResult(true);
        }

        /// <summary>
        /// Chooses the Instagram page by current country; any country other than LT, LV or EE gets
        /// the last branch's page.
        /// </summary>
        private async Task OpenInstagramCommandBehavior()
        {
            string schemeUrl;

            if (_countryManager.CurrentCountry == CountryCode.LT)
                schemeUrl = "https://www.instagram.com/sharedcars_lithuania";
            else if (_countryManager.CurrentCountry == CountryCode.LV)
                schemeUrl = "https://www.instagram.com/sharedcarslatvia/";
            else if (_countryManager.CurrentCountry == CountryCode.EE)
                schemeUrl = "https://www.instagram.com/sharedcarsestonia/";
            else
                schemeUrl = "https://www.instagram.com/sharedcars_polska/";

            // There is no try/catch here, so a launcher failure reaches the MvxAsyncCommand that
            // runs this method.
            await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(schemeUrl);
        }

        /// <summary>
        /// Tries to open the Facebook app at the country's page, and falls back to the web page. If
        /// neither can be opened, nothing happens.
        /// </summary>
        private async Task OpenFacebookCommandBehavior()
        {
            string pageId;
            // The page deep-link format differs by platform: on Android the page id is a path
            // segment, and on other platforms it is an id query parameter.
            string scheme = Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.Android
                                ? "fb://page/{0}"
                                : "fb://page?id={0}";
            string facebookUrl;

            if (_countryManager.CurrentCountry == CountryCode.LT)
            {
                facebookUrl = "https://www.facebook.com/SharedCarsLithuania";
                pageId = "FACEBOOK_PAGE_ID_LT";
            }
            else if (_countryManager.CurrentCountry == CountryCode.LV)
            {
                facebookUrl = "https://www.facebook.com/SharedCarsLatvia/";
                pageId = "FACEBOOK_PAGE_ID_LV";
            }
            else if (_countryManager.CurrentCountry == CountryCode.EE)
            {
                facebookUrl = "https://www.facebook.com/SharedCarsEstonia/";
                pageId = "FACEBOOK_PAGE_ID_EE";
            }
            else
            {
                facebookUrl = "https://www.facebook.com/SharedCarsPL";
                pageId = "FACEBOOK_PAGE_ID_PL";
            }

            var formattedScheme = string.Format(scheme, pageId);

            // CanOpenAsync is checked first, so a device without the Facebook app gets the web URL
            // instead of a failed deep link.
            if (await Microsoft.Maui.ApplicationModel.Launcher.CanOpenAsync(formattedScheme))
            {
                await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(formattedScheme);
            }
            else if (await Microsoft.Maui.ApplicationModel.Launcher.CanOpenAsync(facebookUrl))
            {
                await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(facebookUrl);
            }
        }

        /// <summary>
        /// Launch failures are caught and only traced, so tapping the entry has no visible effect
        /// when the URL cannot be opened.
        /// </summary>
        private async Task OpenLinkedInCommandBehavior()
        {
            try
            {
                await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync("https://www.linkedin.com/company/shared-cars-example/");
            }
            catch(Exception ex)
            {
                MelriFen.Core.Utils.Logger.Trace(ex.Message);
            }

        }

        /// <summary>
        /// Find returns null when there is no Privacy agreement, and null?.Confirmed == false then
        /// evaluates to false. The redirect to AgreementsViewModel therefore happens only for an
        /// existing agreement that is unconfirmed.
        /// </summary>
        private async Task OpenPrivacyPolicyCommandBehavior()
        {
            try
            {
                if (Agreements.Find(x => x.AgreementType == AgreementType.Privacy)?.Confirmed == false)
                {
                    await Navigation.Navigate<AgreementsViewModel>();
                    return;
                }
                // This line is reached for a confirmed agreement, or when Confirmed is null. A
                // missing agreement makes the Url access throw, and the catch below traces that
                // exception.
                await Microsoft.Maui.ApplicationModel.Browser.OpenAsync(Agreements.FirstOrDefault(x => x.AgreementType == AgreementType.Privacy).Url, Microsoft.Maui.ApplicationModel.BrowserLaunchMode.External);
            }
            catch(Exception ex)
            {
                MelriFen.Core.Utils.Logger.Trace(ex.Message);
            }
        }

        /// <summary>
        /// Works the same way as the privacy command, for the Terms agreement type.
        /// </summary>
        private async Task OpenTermsAndConditionsCommandBehavior()
        {
            try
            {
                if (Agreements.Find(x => x.AgreementType == AgreementType.Terms)?.Confirmed == false)
                {
                    await Navigation.Navigate<AgreementsViewModel>();
                    return;
                }
                await Microsoft.Maui.ApplicationModel.Browser.OpenAsync(Agreements.FirstOrDefault(x => x.AgreementType == AgreementType.Terms).Url, Microsoft.Maui.ApplicationModel.BrowserLaunchMode.External);
            }
            catch(Exception ex)
            {
                MelriFen.Core.Utils.Logger.Trace(ex.Message);
            }
        }

        /// <summary>
        /// Works the same way as the privacy command, for CarpoolRules. The one difference is that
        /// the redirect passes NavParameter(true) to AgreementsViewModel.
        /// </summary>
        private async Task OpenCarpoolRulesCommandBehavior()
        {
            try
            {
                if (Agreements.Find(x => x.AgreementType == AgreementType.CarpoolRules)?.Confirmed == false)
                {
                    await Navigation.Navigate<AgreementsViewModel, AgreementsViewModel.NavParameter>(new AgreementsViewModel.NavParameter(true));
                    return;
                }
                await Microsoft.Maui.ApplicationModel.Browser.OpenAsync(Agreements.FirstOrDefault(x => x.AgreementType == AgreementType.CarpoolRules).Url, Microsoft.Maui.ApplicationModel.BrowserLaunchMode.External);
            }
            catch(Exception ex)
            {
                MelriFen.Core.Utils.Logger.Trace(ex.Message);
            }
        }

		/// <summary>
		/// Opens the cashback rules in the main language when the country's native language matches
		/// the UI language, and in English otherwise.
		/// </summary>
		private async Task OpenONRulesCommandBehavior()
		{
			try
			{
				// The culture's two-letter code is compared without regard to case. For example,
				// with a UI culture of lt-LT the code is lt, so it matches a native language of
				// LT; the main-language URL must also be non-empty for this branch.
				if (_countryManager.CurrentCountryConfig.NativeLanguage.Equals(
					System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName,
					StringComparison.OrdinalIgnoreCase) &&
					!string.IsNullOrEmpty(AppSettingsViewModel.Instance.CashbackRulesUrlMainLang))
				{
					await Microsoft.Maui.ApplicationModel.Browser.OpenAsync(AppSettingsViewModel.Instance.CashbackRulesUrlMainLang, Microsoft.Maui.ApplicationModel.BrowserLaunchMode.External);
					return;
				}

				// LoadItems listed this entry only when the English URL was non-empty, so the
				// fallback always has a URL when the entry was shown.
				await Microsoft.Maui.ApplicationModel.Browser.OpenAsync(AppSettingsViewModel.Instance.CashbackRulesUrlENLang, Microsoft.Maui.ApplicationModel.BrowserLaunchMode.External);
			}
			catch (Exception ex)
			{
				MelriFen.Core.Utils.Logger.Trace(ex.Message);
			}
		}

		/// <summary>
		/// Uses the same language choice as the cashback command, with the discount rule URLs.
		/// </summary>
		private async Task OpenDiscountRulesCommandBehavior()
		{
			try
			{
				if (_countryManager.CurrentCountryConfig.NativeLanguage.Equals(
					System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName,
					StringComparison.OrdinalIgnoreCase) &&
					!string.IsNullOrEmpty(AppSettingsViewModel.Instance.DiscountRulesUrlMainLang))
				{
					await Microsoft.Maui.ApplicationModel.Browser.OpenAsync(AppSettingsViewModel.Instance.DiscountRulesUrlMainLang, Microsoft.Maui.ApplicationModel.BrowserLaunchMode.External);
					return;
				}

				await Microsoft.Maui.ApplicationModel.Browser.OpenAsync(AppSettingsViewModel.Instance.DiscountRulesUrlENLang, Microsoft.Maui.ApplicationModel.BrowserLaunchMode.External);
			}
			catch (Exception ex)
			{
				MelriFen.Core.Utils.Logger.Trace(ex.Message);
			}
		}

		/// <summary>
		/// The general agreement fetch runs first and assigns the list. The carpool fetch runs
		/// second and appends, so running them the other way round would let the assignment throw
		/// away the carpool agreements.
		/// </summary>
		private async Task FetchAgreements()
        {
            var agreementsResponse = await _userProfileService.GetAgreements();

            if (agreementsResponse.Success)
            {
                Agreements = agreementsResponse.Result;
            }
            else
            {
                // On failure the error is shown and Agreements keeps its previous list, which is
                // empty on the first load.
                await CommonService.NotificationService.ErrorAsync(agreementsResponse);
            }
            
            await FetchCarpoolAgreements();

            // A single notification after both fetches lets bindings see the merged list.
            await RaisePropertyChanged(() => Agreements);
        }
        
        /// <summary>
        /// Adds carpool agreements only when carpool is shown in settings, a profile is loaded and
        /// the profile is not carpool-blocked. In every other case the method returns without
        /// changing Agreements.
        /// </summary>
        private async Task FetchCarpoolAgreements()
        { 
            if (AppSettingsViewModel.Instance.ShowCarpool == false || _userProfileService.ProfileData == null || _userProfileService.ProfileData.IsCarpoolBlocked)
                return;

            var agreementsResponse = await _carpoolService.GetAgreements();

            if (agreementsResponse.Success)
            {
                // AddRange changes the list that Agreements currently refers to; no new list is
                // made.
                Agreements.AddRange(agreementsResponse.Result);
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(agreementsResponse);
            }
        }
    }
}
