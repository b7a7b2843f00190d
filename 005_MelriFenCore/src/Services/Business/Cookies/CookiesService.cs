/*
 * Keeps the user's cookie-consent choices: a fixed set of default groups (necessary and marketing,
 * each with detailed entries) is built with translated texts, then merged into CurrentCookies with
 * the preferences saved through PreferencesHelper. Initialize must run first; it builds the
 * defaults, subscribes to messenger events, loads the merged list and applies consents to the
 * Facebook and Firebase wrappers. Any item command saves the whole CurrentCookies list, and a
 * language change reloads it so saved items get fresh titles. When the agreements flow ends, the
 * onboarding screen opens if the user is logged in with a passcode and nothing has been saved yet.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Business.Cookies
{
    public class CookiesService : ICookiesService
    {
        /// <summary>
        /// Set from outside; while it is true, the end of the agreements flow does not open the
        /// onboarding screen.
        /// </summary>
        public bool AnyViewOpened { get; set; }
        /// <summary>
        /// Rebuilt by LoadCookies; these same item objects are what UpdateCookiePreferences stores,
        /// so the state of their checkboxes becomes the saved choice.
        /// </summary>
        public List<CookiesItemViewModel> CurrentCookies { get; set; }
        public List<CookiesItemViewModel> DefaultCookies { get; set; }

        private readonly ICommonService _commonService;

        public CookiesService(ICommonService commonService)
        {
            _commonService = commonService;

            CurrentCookies = new List<CookiesItemViewModel>();
            DefaultCookies = new List<CookiesItemViewModel>();
        }

        public void Initialize()
        {
            // Defaults must exist before LoadCookies, which walks DefaultCookies; each call
            // appends both groups again.
            ConfigureDefaultCookies();
            // MvxReference.Strong keeps both handlers alive even though the returned subscription
            // tokens are not kept.
            _commonService.Messenger.Subscribe<AgreementsFlowFinishedMessage>(async (AgreementsFlowFinishedMessage _) =>
            {
                await OnAgreementsFlowFinishedMessage();
            }, MvxReference.Strong);
            _commonService.Messenger.Subscribe<LanguageChangedMessage>(OnLanguageChangedMessage, MvxReference.Strong);

            LoadCookies();

            // Consents are read from the merged list, so saved choices win over defaults; the
            // Facebook SDK is initialised only when the pixel entry is checked, while Firebase
            // always receives the analytics flag, true or false.
            if (IsFacebookAppEventsEnabled)
            {
                Mvx.IoCProvider?.Resolve<IFacebookConsents>()?.InitializeSDK();
            }

            Mvx.IoCProvider?.Resolve<IFirebaseAnalyticsConsents>()?.SetConsents(IsGoogleAnalyticsEnabled);
        }

        private void LoadCookies()
        {
            // Clearing matters when preferences exist, because items are then appended to the
            // existing list; without preferences the list is replaced instead.
            CurrentCookies.Clear();

            CookiePreferences preferences = GetCookiePreferences();
            if (preferences != null)
            {
                // Output follows the order of DefaultCookies, so saved groups whose type is not
                // among the defaults are dropped and a missing group falls back to its default
                // item.
                foreach (CookiesItemViewModel defaultCookie in DefaultCookies)
                {
                    CookiesItemViewModel preferencesCookie = preferences.AvailableCookies.Find(x => x.CookiesType == defaultCookie.CookiesType);
                    if (preferencesCookie != null)
                    {
                        // Saved texts are replaced with translations in the current language,
                        // keyed by the type name exactly as ConfigureDefaultCookies does; for
                        // Marketing the description key is CookiesService.MarketingDescription.
                        preferencesCookie.Title = ("CookiesService." + preferencesCookie.CookiesType.ToString()).GetTranslated();
                        preferencesCookie.Description = ("CookiesService." + preferencesCookie.CookiesType.ToString() + "Description").GetTranslated();
                        preferencesCookie.ExpandedDescription = ("CookiesService." + preferencesCookie.CookiesType.ToString() + "ExpandedDescription").GetTranslated();
                        // Commands are attached again to every loaded item and matched detail, so
                        // that toggling one saves the list.
                        preferencesCookie.UpdateCookiePreferences = new MvxCommand(UpdateCookiePreferences);
                        var detailedCookies = new List<CookieDetailsItemViewModel>();
                        foreach (var detailedDefaultCookie in defaultCookie.DetailedCookies)
                        {
                            // Details are matched by DetailedType, so a saved detail keeps its
                            // choice after a language change and takes the current translated
                            // title.
                            var detailedPreferencesCookie = preferencesCookie.DetailedCookies.Find(y => y.DetailedType == detailedDefaultCookie.DetailedType);
                            if (detailedPreferencesCookie != null)
                            {
                                detailedPreferencesCookie.Title = detailedDefaultCookie.Title;
                                detailedPreferencesCookie.UpdateCookiePreferences = new MvxCommand(UpdateCookiePreferences);
                                detailedCookies.Add(detailedPreferencesCookie);
                            }
                            else
                            {
                                detailedCookies.Add(detailedDefaultCookie);
                            }
                        }
                        preferencesCookie.DetailedCookies = detailedCookies;
                        CurrentCookies.Add(preferencesCookie);
                    }
                    else
                    {
                        CurrentCookies.Add(defaultCookie);
                    }
                }
            }
            else
            {
                // A new list holding the same item objects as DefaultCookies, so a default item
                // changed by the user is the default object itself.
                CurrentCookies = new List<CookiesItemViewModel>(DefaultCookies);
            }
        }

        private void OnLanguageChangedMessage(LanguageChangedMessage obj)
        {
            LoadCookies();
        }

        private void ConfigureDefaultCookies()
        {

            // All necessary details are checked, and IsEnabled and a command are not set for them
            // here, whereas the marketing details below start unchecked and enabled until the user
            // opts in.
            DefaultCookies.Add(new CookiesItemViewModel
            {
                Title = "CookiesService.Necessary".GetTranslated(),
                CookiesType = CookiesType.Necessary,
                Description = "CookiesService.NecessaryDescription".GetTranslated(),
                ExpandedDescription = "CookiesService.NecessaryExpandedDescription".GetTranslated(),
                UpdateCookiePreferences = new MvxCommand(UpdateCookiePreferences),
                DetailedCookies = new List<CookieDetailsItemViewModel>
                {
                    new CookieDetailsItemViewModel
                    {
                        Title = "CookiesService.Necessary.GoogleMaps".GetTranslated(),
                        DetailedType = CookiesDetailedType.GoogleMaps,
                        IsChecked = true
                    },
                    new CookieDetailsItemViewModel
                    {
                        Title = "CookiesService.Necessary.AppCenter".GetTranslated(),
                        DetailedType = CookiesDetailedType.AppCenter,
                        IsChecked = true
                    },
                    new CookieDetailsItemViewModel
                    {
                        Title = "CookiesService.Necessary.Firebase".GetTranslated(),
                        DetailedType = CookiesDetailedType.Firebase,
                        IsChecked = true
                    },
                    new CookieDetailsItemViewModel
                    {
                        Title = "CookiesService.Necessary.Kibana".GetTranslated(),
                        DetailedType = CookiesDetailedType.Kibana,
                        IsChecked = true
                    }
                }
            });

            DefaultCookies.Add(new CookiesItemViewModel
            {
                Title = "CookiesService.Marketing".GetTranslated(),
                Description = "CookiesService.MarketingDescription".GetTranslated(),
                ExpandedDescription = "CookiesService.MarketingExpandedDescription".GetTranslated(),
                CookiesType = CookiesType.Marketing,
                UpdateCookiePreferences = new MvxCommand(UpdateCookiePreferences),
                DetailedCookies = new List<CookieDetailsItemViewModel>
                {
                    new CookieDetailsItemViewModel
                    {
                        // IsGoogleAnalyticsEnabled reads this GA4 entry, and
                        // IsFacebookAppEventsEnabled reads the FacebookPixel entry below.
                        Title = "CookiesService.Marketing.Firebase".GetTranslated(),
                        DetailedType = CookiesDetailedType.GA4,
                        UpdateCookiePreferences = new MvxCommand(UpdateCookiePreferences),
                        IsChecked = false,
                        IsEnabled = true
                    },
                    new CookieDetailsItemViewModel
                    {
                        Title = "CookiesService.Marketing.Pixel".GetTranslated(),
                        DetailedType = CookiesDetailedType.FacebookPixel,
                        UpdateCookiePreferences = new MvxCommand(UpdateCookiePreferences),
                        IsChecked = false,
                        IsEnabled = true,
                        IsLast = true
                    }
                }
            });
        }

        private async Task OnAgreementsFlowFinishedMessage()
        {
            var preferences = GetCookiePreferences();
            // All three conditions must hold (logged in with a passcode, no saved preferences, no
            // view flagged as open); otherwise nothing happens.
            if (_commonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode && preferences == null && !AnyViewOpened)
            {
                await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<CookiesOnboardingViewModel>();
            }
        }

        public void UpdateCookiePreferences()
        {
            // Stores the whole CurrentCookies list, not only the changed item, stamped with local
            // time.
            PreferencesHelper.SaveCookiePreferences(new CookiePreferences
            {
                LastUpdated = DateTime.Now,
                AvailableCookies = CurrentCookies
            });
        }

        public CookiePreferences GetCookiePreferences()
        {
            return PreferencesHelper.GetCookiePreferences();
        }

        public bool IsGoogleAnalyticsEnabled
        {
            get
            {
                return GetGoogleAnalyticsEnabled();
            }
        }

        public bool IsFacebookAppEventsEnabled
        {
            get
            {
                return GetFacebookAppEventsEnabled();
            }
        }

        private bool GetGoogleAnalyticsEnabled()
        {
            // Takes the first GA4 entry across all groups' details; with only the defaults it is
            // unchecked, so the result is false, and a list without that entry also gives false.
            return CurrentCookies.SelectMany(cookie => cookie.DetailedCookies)
                .FirstOrDefault(x => x.DetailedType == CookiesDetailedType.GA4)?.IsChecked ?? false;
        }

        private bool GetFacebookAppEventsEnabled()
        {
            // Same search for the FacebookPixel entry, again false when absent.
            return CurrentCookies.SelectMany(cookie => cookie.DetailedCookies)
                .FirstOrDefault(x => x.DetailedType == CookiesDetailedType.FacebookPixel)?.IsChecked ?? false;
        }
    }
}
