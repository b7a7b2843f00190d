/*
 * Shows the agreements the user still has to confirm and sends acceptance for them in one call.
 * The agreements come from the carpool service or the user profile service, depending on the
 * navigation parameter. Prepare must set the carpool flag before Initialize schedules
 * FetchAgreements. Fetching fills Agreements with item view models, picks translated texts through
 * SetLabels and raises change notifications. Each item gets CheckButtonStatus as a callback, so
 * toggling it re-evaluates IsAllConfirmed. ContinueCommand accepts only for a passcode login and
 * closes with true only after a successful carpool acceptance; every other exit closes with false.
 */
using Acr.UserDialogs;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Carpool;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels.Misc
{
    /// <summary>
    /// The bool navigation result is true only when a carpool agreement was accepted; back
    /// navigation and non-carpool acceptance both return false.
    /// </summary>
    public class AgreementsViewModel : BaseViewModel<AgreementsViewModel.NavParameter, bool>
    {
        private readonly ICarpoolService _carpoolService;
        private readonly IUserProfileService _userProfileService;

        private List<AgreementItemViewModel> _agreements;
        private bool _isLoading;
        private bool _isCarpoolAgreement;
        /// <summary>
        /// Stays false until the first fetch finishes, whatever its outcome, so IsAllConfirmed
        /// cannot report true while the list is still empty before loading.
        /// </summary>
        private bool _isDataLoaded;

        public bool ExistsInCountry { get; set; } = true;

        public AgreementsViewModel(IUserProfileService userProfileService, ICarpoolService carpoolService)
        {
            _userProfileService = userProfileService;
            _carpoolService = carpoolService;
            _isDataLoaded = false;

            _agreements = new List<AgreementItemViewModel>();
            ContinueCommand = new AsyncCommand(ContinueCommandBehavior);
        }

        public string Title { get; set; }
        public string Description { get; set; }
        public string SmallDescription { get; set; }
        /// <summary>
        /// Static, so it is shared by all instances: ViewAppeared sets it and ViewDestroy clears
        /// it.
        /// </summary>
        public static bool ViewIsOpen { get; private set; }

        public static bool ViewWasOpenedOnStartup { get; set; }


        public bool IsLoading
        {
            get { return _isLoading; }
            set { SetProperty(ref _isLoading, value); }
        }

        public bool IsCarpoolAgreement => _isCarpoolAgreement;

        /// <summary>
        /// Once data is loaded, an empty list counts as all confirmed, because All returns true for
        /// no items; e.g. a fetch that adds nothing makes this true.
        /// </summary>
        public bool IsAllConfirmed
        {
            get
            {
                if (_isDataLoaded)
                {
                    return Agreements.All(x => x.Confirmed);
                }

                return false;
            }
        }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;

        /// <summary>
        /// Sends the acceptance only when the user is logged in with a passcode; otherwise it just
        /// closes with false without calling any service.
        /// </summary>
        private async Task ContinueCommandBehavior()
        {
            if(CommonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode)
            {
                ApiResponse result;

                if (_isCarpoolAgreement)
                {
                    result = await _carpoolService.AcceptAgreementAsync();
                }
                else
                {
                    result = await _userProfileService.AcceptAgreementAsync();
                }

                // On failure the error is shown and the view stays open so the user can retry.
                if (!result.Success)
                {
                    await CommonService.NotificationService.ErrorAsync(result);
                    return;
                }
                else
                {
                    // Carpool acceptance closes with true, while the profile path closes through
                    // BackCommandBehaviour and therefore returns false.
                    if(_isCarpoolAgreement)
                    {
                        await CloseWithResult(true);
                        return;
                    }

                    await BackCommandBehaviour();
                }
            }
            else
            {
                await BackCommandBehaviour();
            }
        }

        public AsyncCommand ContinueCommand { get; set; }

        public List<AgreementItemViewModel> Agreements
        {
            get { return _agreements; }
            set { SetProperty(ref _agreements, value); }
        }

        /// <summary>
        /// Agreements is changed in place, so SetProperty never fires; the explicit
        /// RaisePropertyChanged calls are what make bound views show the cleared list and, later,
        /// the filled one.
        /// </summary>
        private async Task FetchAgreements()
        {
            IsLoading = true;
            Agreements.Clear();
            await RaisePropertyChanged(nameof(Agreements));

            ApiResponse<List<AgreementDto>> result;

            if (_isCarpoolAgreement)
            {
                result = await _carpoolService.GetAgreements();
            }
            else
            {
                result = await _userProfileService.GetAgreements();
            }

            if (result.Success && result != null && result.Result?.Count > 0)
            {
                foreach (var agreement in result.Result)
                {
                    // Only agreements not yet confirmed become items, so the list holds only what
                    // the user still has to confirm.
                    if (!agreement.Confirmed)
                    {
                        Agreements.Add(new AgreementItemViewModel(agreement, CheckButtonStatus, CommonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode && agreement.Confirmed));
                    }
                }

                SetLabels();
            }
            else if (result.Success
                && (result.Result == null || result.Result?.Count == 0)
                && _userProfileService.ProfileData.NeedToConfirmRules)
            {
                await CommonService.NotificationService.UnknownErrorAsync(nameof(FetchAgreements));
                Logger.Error("No agreements returned when need to confirm rules is true", nameof(FetchAgreements));
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(result, nameof(FetchAgreements));
            }

            // Runs after every branch, so the loading state always ends and IsAllConfirmed becomes
            // evaluable even after an error.
            _isDataLoaded = true;
            IsLoading = false;
            await RaisePropertyChanged(nameof(Agreements));
            await RaisePropertyChanged(nameof(IsAllConfirmed));
        }

        /// <summary>
        /// Chooses texts in priority order: general rules together with privacy, general rules
        /// alone, carpool rules, and otherwise the privacy texts. The label properties are plain
        /// auto-properties, so changes are raised by hand.
        /// </summary>
        private void SetLabels()
        {
            if (Agreements.Exists(x => x.AgreementType == AgreementType.GeneralRules)
                && Agreements.Exists(x => x.AgreementType == AgreementType.Privacy))
            {
                Title = "AgreementsViewModel.TitleForGeneralRulesAndPrivacy".GetTranslated();
                Description = "AgreementsViewModel.DescriptionForGeneralRulesAndPrivacy".GetTranslated();
                SmallDescription = "AgreementsViewModel.SmallDescriptionForGeneralRulesAndPrivacy".GetTranslated();
            }
            else if (Agreements.Exists(x => x.AgreementType == AgreementType.GeneralRules))
            {
                Title = "AgreementsViewModel.TitleForGeneralRules".GetTranslated();
                Description = "AgreementsViewModel.DescriptionForGeneralRules".GetTranslated();
                SmallDescription = "AgreementsViewModel.SmallDescriptionForGeneralRules".GetTranslated();
            }
            else if(Agreements.Exists(x => x.AgreementType == AgreementType.CarpoolRules))
            {
                Title = "AgreementsViewModel.TitleForCarpoolRules".GetTranslated();
                Description = "AgreementsViewModel.DescriptionForCarpoolRules".GetTranslated();
                SmallDescription = "AgreementsViewModel.SmallDescriptionForCarpoolRules".GetTranslated();
            }
            else
            {
                Title = "AgreementsViewModel.TitleForPrivacy".GetTranslated();
                Description = "AgreementsViewModel.DescriptionForPrivacy".GetTranslated();
                SmallDescription = "AgreementsViewModel.SmallDescriptionForPrivacy".GetTranslated();
            }

            RaisePropertyChanged(nameof(Title));
            RaisePropertyChanged(nameof(Description));
            RaisePropertyChanged(nameof(SmallDescription));
        }

        /// <summary>
        /// The fetch starts on a continuation 500 ms later and is not awaited, so Initialize
        /// completes before any data arrives; IsLoading covers the gap.
        /// </summary>
        public override Task Initialize()
        {
            Task.Delay(500).ContinueWith((a) =>
            {
                FetchAgreements();
            });

            return base.Initialize();
        }

        /// <summary>
        /// Each item calls this when its state changes, so the continue button's enabled state
        /// follows the items.
        /// </summary>
        private void CheckButtonStatus()
        {
            RaisePropertyChanged(nameof(IsAllConfirmed));
        }

        public override void ViewAppeared()
        {
            ViewIsOpen = true;
            base.ViewAppeared();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            ViewIsOpen = false;
            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Back always ends the view with a false result.
        /// </summary>
        protected override Task BackCommandBehaviour()
        {
            return CloseWithResult(false);
        }

        /// <summary>
        /// A null parameter gives non-carpool mode and a null result name.
        /// </summary>
        public override void Prepare(NavParameter parameter)
        {
            NameForNavResult = parameter?.NameForNavResult;
            _isCarpoolAgreement = parameter?.IsCarpoolAgreement ?? false;
        }

        public class NavParameter : BaseNavParameter
        {
            public NavParameter(bool isCarpoolAgreement, string nameForNavResult)
                : base(nameForNavResult)
            {
                IsCarpoolAgreement = isCarpoolAgreement;
            }

            /// <summary>
            /// Uses an empty result name when the caller supplies none.
            /// </summary>
            public NavParameter(bool isCarpoolAgreement)
                : this(isCarpoolAgreement, string.Empty)
            {
                
            }

            public bool IsCarpoolAgreement { get; }
        }
    }
}
