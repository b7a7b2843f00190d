/*
 * Lists the account setup steps (payment, driver license, identity verification, email, address),
 * shows each step's state from the user's profile data, and opens the screen that completes a
 * step. Prepare requests profile data; if data comes back the step list is built at once,
 * otherwise it is built when the first ProfileDataUpdatedMessage with data arrives. Later profile
 * messages update step states in place and switch the action button title. Card changes and every
 * reappearance after the first request fresh profile data. The action button closes the screen
 * once every step is complete, or else runs the first incomplete step's command; ViewDestroy
 * releases the subscriptions made in Prepare.
 */
using MelriFen.Api.Enum;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Profile.DriverLicense;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using MelriFen.Core.ViewModels.Profile.Payments;
using MelriFen.Core.ViewModels.VerifyDriverLicense;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System.Collections.Generic;

namespace MelriFen.Core.ViewModels.UserAccount
{
    public class CompleteAccountViewModel : BaseViewModel
    {
        private readonly IUserProfileService _userProfileService;
        /// <summary>
        /// Starts false and is set true only when the license step is opened; IsRoot reports it.
        /// </summary>
        private bool _isRoot;
        private bool _isLoading;
        /// <summary>
        /// Recomputed by UpdateStepsStatus and false until a non-null profile has been applied, so
        /// the action button cannot close the screen before then.
        /// </summary>
        private bool _allCompleted;

        private string _actionButtonTitle;

        private MvxSubscriptionToken _profileUpdateSubToken;
        private MvxSubscriptionToken _defaultCardChangedSubToken;

        /// <summary>
        /// Skips the profile request on the first ViewAppearing, because Prepare has already made
        /// one.
        /// </summary>
        private bool _isInit = true;

        public CompleteAccountViewModel(IUserProfileService userProfileService)
        {
            _userProfileService = userProfileService;
            // Starts as an empty list rather than null, so bindings and ActionButtonClickBehaviour
            // see no steps until SetSteps runs.
            Steps = new List<CompleteAccountStepItemViewModel>();
            ActionButtonClickCommand = new MvxCommand(ActionButtonClickBehaviour);
        }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

        public override bool IsRoot => _isRoot;

        public List<CompleteAccountStepItemViewModel> Steps { get; set; }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public string ActionButtonTitle
        {
            get => _actionButtonTitle;
            set => SetProperty(ref _actionButtonTitle, value);
        }

        public IMvxCommand ActionButtonClickCommand { get; }

        /// <summary>
        /// IsLoading starts true, which makes every Update…StepStatus method report Checking until
        /// it is cleared.
        /// </summary>
        public override Task Initialize()
        {
            base.Initialize();

            ActionButtonTitle = "CompleteAccountViewModel.ActionButton.StartActivation".GetTranslated();

            IsLoading = true;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Being async void, Prepare returns to its caller at the first await. The two
        /// subscriptions below are made only after the profile request finishes.
        /// </summary>
        public override async void Prepare()
        {
            base.Prepare();

            var profileData = await _userProfileService.RequestUserProfileDataUpdate();
            // A null result leaves IsLoading true and Steps empty; OnProfileUpdatedMessage builds
            // the list later.
            if (profileData is not null)
            {
                IsLoading = false;
                SetSteps();
            }

            _profileUpdateSubToken = CommonService.Messenger.Subscribe<ProfileDataUpdatedMessage>(OnProfileUpdatedMessage);
            _defaultCardChangedSubToken = CommonService.Messenger.Subscribe<DefaultCardChangedMessage>(OnDefaultCardChangedMessage);
        }

        public override void ViewAppearing()
        {
            // Later appearances ask for fresh profile data so the steps reflect changes made on
            // the screens opened from here.
            if (!_isInit)
            {
                _userProfileService.RequestUserProfileDataUpdate();
            }
            else
            {
                _isInit = false;
            }

            // Announces this view type while it is shown, and ViewDisappearing resets it to None.
            CommonService.Messenger.Publish(new ViewTypePushHandlerMessage(this, ViewTypeOpened.CompleteAccount));
            ViewAppeared();
        }

        public override void ViewDisappearing()
        {
            CommonService.Messenger.Publish(new ViewTypePushHandlerMessage(this, ViewTypeOpened.None));
            base.ViewDisappearing();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (_profileUpdateSubToken != null)
            {
                CommonService.Messenger.Unsubscribe<ProfileDataUpdatedMessage>(_profileUpdateSubToken);
            }

            if (_defaultCardChangedSubToken != null)
            {
                CommonService.Messenger.Unsubscribe<DefaultCardChangedMessage>(_defaultCardChangedSubToken);
            }

            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Rebuilds the steps from the service's current profile in this order: payment
        /// (non-company accounts only), license, identity verification (only when
        /// RequiresIdentityCheck), email, address. Example: a company account needing no identity
        /// check gets three steps, license, email and address. Each step starts as Checking with
        /// its waiting title. UpdateStepsStatus then sets its real state, which is possible because
        /// both callers clear IsLoading first.
        /// </summary>
        private void SetSteps()
        {
            var profileData = _userProfileService.ProfileData;

            // A new list replaces the old one, and the RaisePropertyChanged at the end tells bound
            // views to pick it up.
            Steps = new List<CompleteAccountStepItemViewModel>();

            if (!profileData.IsCompany)
            {
                Steps.Add(new CompleteAccountStepItemViewModel(CompleteAccountStepType.Payment)
                {
                    TranslatedTitle = "CompleteAccountViewModel.PaymentStep.Waiting".GetTranslated(),
                    State = CompleteAccountStepState.Checking,
                    ClickCommand = CreateStepClickCommand(_ =>
                    {
                        Navigation.Navigate<PaymentsViewModel>();
                    })
                });
            }

            Steps.Add(new CompleteAccountStepItemViewModel(CompleteAccountStepType.License)
            {
                TranslatedTitle = "CompleteAccountViewModel.DriverLicenseStep.Waiting".GetTranslated(),
                State = CompleteAccountStepState.Checking,
                ClickCommand = CreateStepClickCommand(_ =>
                {
                    // Set before navigating, so IsRoot reads true from then on.
                    _isRoot = true;
                    // With no status, or NotFound or NotIdentified, the user goes to license
                    // number entry; with any other status, to the license details screen.
                    if (_userProfileService.ProfileData?.DriversLicenseStatus is null or DriverLicenseStatus.NotFound or DriverLicenseStatus.NotIdentified)
                    {
                        Navigation.Navigate<VerifyDriverLicenseNumberViewModel>();
                    }
                    else
                    {
                        Navigation.Navigate<DriverLicenseViewModel>();
                    }
                })
            });

            if (profileData.RequiresIdentityCheck)
            {
                Steps.Add(new CompleteAccountStepItemViewModel(CompleteAccountStepType.IdentityVerification)
                {
                    TranslatedTitle = "CompleteAccountViewModel.IdentityVerification.Waiting".GetTranslated(),
                    State = CompleteAccountStepState.Checking,
                    ClickCommand = CreateStepClickCommand(_ =>
                    {
                        Navigation.Navigate<IdentityVerificationViewModel>();
                    })
                });
            }

            Steps.Add(new CompleteAccountStepItemViewModel(CompleteAccountStepType.Email)
            {
                TranslatedTitle = "CompleteAccountViewModel.VerifyEmailStep.Waiting".GetTranslated(),
                State = CompleteAccountStepState.Checking,
                ClickCommand = CreateStepClickCommand(VerifyEmailClickBehaviour)
            });

            Steps.Add(new CompleteAccountStepItemViewModel(CompleteAccountStepType.Address)
            {
                TranslatedTitle = "CompleteAccountViewModel.AddressStep.Waiting".GetTranslated(),
                State = CompleteAccountStepState.Checking,
                ClickCommand = CreateStepClickCommand(_ =>
                {
                    Navigation.Navigate<AddAddressViewModel>();
                })
            });

            UpdateStepsStatus(profileData);

            RaisePropertyChanged(nameof(Steps));
        }

        /// <summary>
        /// Sets each step's state and title from profile data and ANDs whether each step is
        /// Completed into _allCompleted. Example: four steps where only email is unconfirmed gives
        /// false, so the title stays StartActivation. A null profile returns at once and leaves
        /// states, _allCompleted and the title unchanged.
        /// </summary>
        private void UpdateStepsStatus(ProfileDataDto profileData)
        {
            if (profileData is null)
            {
                return;
            }

            _allCompleted = true;

            foreach (var step in Steps)
            {
                // There is no default case, so a step of any other type keeps its current state
                // but still counts toward _allCompleted.
                switch (step.Type)
                {
                    case CompleteAccountStepType.License:
                        UpdateLicenseStepStatus(profileData, step);
                        break;
                    case CompleteAccountStepType.IdentityVerification:
                        UpdateIdentityVerificationStepStatus(profileData, step);
                        break;
                    case CompleteAccountStepType.Payment:
                        UpdatePaymentStepStatus(profileData, step);
                        break;
                    case CompleteAccountStepType.Email:
                        UpdateEmailStepStatus(profileData, step);
                        break;
                    case CompleteAccountStepType.Address:
                        UpdateAddressStepStatus(profileData, step);
                        break;
                }

                _allCompleted &= step.State == CompleteAccountStepState.Completed;
            }

            ActionButtonTitle = _allCompleted
                ? "CompleteAccountViewModel.ActionButton.AllDone".GetTranslated()
                : "CompleteAccountViewModel.ActionButton.StartActivation".GetTranslated();
        }

        private void UpdateLicenseStepStatus(ProfileDataDto profileData, CompleteAccountStepItemViewModel step)
        {
            // While the first profile load is pending, the step shows as still checking.
            if (IsLoading)
            {
                step.State = CompleteAccountStepState.Checking;
                step.TranslatedTitle = "CompleteAccountViewModel.DriverLicenseStep.Waiting".GetTranslated();
                return;
            }

            // Null or NotFound means nothing was added, giving Default; OnReview gives Checking;
            // Approved gives Completed. Every other status, NotIdentified included, gives
            // HasError.
            switch (profileData.DriversLicenseStatus)
            {
                case null:
                case DriverLicenseStatus.NotFound:
                    step.State = CompleteAccountStepState.Default;
                    step.TranslatedTitle = "CompleteAccountViewModel.DriverLicenseStep.NeedToAdd".GetTranslated();
                    break;
                case DriverLicenseStatus.OnReview:
                    step.State = CompleteAccountStepState.Checking;
                    step.TranslatedTitle = "CompleteAccountViewModel.DriverLicenseStep.Waiting".GetTranslated();
                    break;
                case DriverLicenseStatus.Approved:
                    step.State = CompleteAccountStepState.Completed;
                    step.TranslatedTitle = "CompleteAccountViewModel.DriverLicenseStep.Completed".GetTranslated();
                    break;
                default:
                    step.State = CompleteAccountStepState.HasError;
                    step.TranslatedTitle = "CompleteAccountViewModel.DriverLicenseStep.Error".GetTranslated();
                    break;
            }
        }
        
        private void UpdateIdentityVerificationStepStatus(ProfileDataDto profileData, CompleteAccountStepItemViewModel step)
        {
            if (IsLoading)
            {
                step.State = CompleteAccountStepState.Checking;
                step.TranslatedTitle = "CompleteAccountViewModel.IdentityVerification.Waiting".GetTranslated();
                return;
            }

            // Null or NotAdded gives Default, OnVerification gives Checking, and Verified gives
            // Completed; any other status gives HasError.
            switch (profileData.IdentityCheckStatus)
            {
                case null:
                case IdentityCheckStatus.NotAdded:
                    step.State = CompleteAccountStepState.Default;
                    step.TranslatedTitle = "CompleteAccountViewModel.IdentityVerification.NeedToAdd".GetTranslated();
                    break;
                case IdentityCheckStatus.OnVerification:
                    step.State = CompleteAccountStepState.Checking;
                    step.TranslatedTitle = "CompleteAccountViewModel.IdentityVerification.Waiting".GetTranslated();
                    break;
                case IdentityCheckStatus.Verified:
                    step.State = CompleteAccountStepState.Completed;
                    step.TranslatedTitle = "CompleteAccountViewModel.IdentityVerification.Completed".GetTranslated();
                    break;
                default:
                    step.State = CompleteAccountStepState.HasError;
                    step.TranslatedTitle = "CompleteAccountViewModel.IdentityVerification.Error".GetTranslated();
                    break;
            }
        }

        private void UpdatePaymentStepStatus(ProfileDataDto profileData, CompleteAccountStepItemViewModel step)
        {
            if (IsLoading)
            {
                step.State = CompleteAccountStepState.Checking;
                step.TranslatedTitle = "CompleteAccountViewModel.PaymentStep.Waiting".GetTranslated();
                return;
            }

            // The payment step is complete exactly when NeedToAddCC is false.
            step.State = profileData.NeedToAddCC ? CompleteAccountStepState.Default : CompleteAccountStepState.Completed;
            step.TranslatedTitle = profileData.NeedToAddCC ? "CompleteAccountViewModel.PaymentStep.NeedToAdd".GetTranslated() : "CompleteAccountViewModel.PaymentStep.Completed".GetTranslated();
        }

        private void UpdateEmailStepStatus(ProfileDataDto profileData, CompleteAccountStepItemViewModel step)
        {
            if (IsLoading)
            {
                step.State = CompleteAccountStepState.Checking;
                step.TranslatedTitle = "CompleteAccountViewModel.VerifyEmailStep.Waiting".GetTranslated();
                return;
            }

            // The email step is complete exactly when EmailConfirmed is true.
            step.State = profileData.EmailConfirmed ? CompleteAccountStepState.Completed : CompleteAccountStepState.Default;
            step.TranslatedTitle = profileData.EmailConfirmed ? "CompleteAccountViewModel.VerifyEmailStep.Completed".GetTranslated() : "CompleteAccountViewModel.VerifyEmailStep.NeedToAdd".GetTranslated();
        }

        private void UpdateAddressStepStatus(ProfileDataDto profileData, CompleteAccountStepItemViewModel step)
        {
            if (IsLoading)
            {
                step.State = CompleteAccountStepState.Checking;
                step.TranslatedTitle = "CompleteAccountViewModel.Address.Waiting".GetTranslated();
                return;
            }

            // Only the street line is checked; a null or empty value leaves the step at Default.
            var hasAddress = !string.IsNullOrEmpty(profileData.StreetAddress);
            step.State = hasAddress ? CompleteAccountStepState.Completed : CompleteAccountStepState.Default;
            step.TranslatedTitle = hasAddress ? "CompleteAccountViewModel.AddressStep.Completed".GetTranslated() : "CompleteAccountViewModel.AddressStep.NeedToAdd".GetTranslated();
        }

        private void VerifyEmailClickBehaviour(CompleteAccountStepItemViewModel step)
        {
            // A missing profile or a null email passes an empty string to the change-email screen.
            var email = _userProfileService.ProfileData?.UserEmail ?? string.Empty;

            Navigation.Navigate<ChangeEmailViewModel, ChangeEmailViewModel.NavParameter>(new ChangeEmailViewModel.NavParameter
            {
                Email = email
            });
        }

        private void ActionButtonClickBehaviour()
        {
            // _allCompleted is true only after the last status pass found every step Completed.
            if (_allCompleted)
            {
                Navigation.Close(this);
                return;
            }

            // Picks the first step in list order that is not Completed, including Checking and
            // HasError steps. It runs that step's command with the step itself, as a tap on the
            // item would, then stops. Example: with payment Completed and license OnReview, the
            // license screen opens.
            foreach (var step in Steps)
            {
                if (step.State == CompleteAccountStepState.Completed)
                {
                    continue;
                }

                step.ClickCommand?.Execute(step);
                break;
            }
        }

        /// <summary>
        /// Wraps each action in a typed command so a click passes the tapped step to the handler.
        /// </summary>
        private IMvxCommand<CompleteAccountStepItemViewModel> CreateStepClickCommand(System.Action<CompleteAccountStepItemViewModel> action) => new MvxCommand<CompleteAccountStepItemViewModel>(action);

        private void OnProfileUpdatedMessage(ProfileDataUpdatedMessage message)
        {
            // Messages without profile data are ignored, so states and the button title stay as
            // they were.
            if (message.Parameter is null)
            {
                return;
            }

            // The first request returned null, so the list was never built; build it now.
            if (IsLoading)
            {
                IsLoading = false;
                SetSteps();
                return;
            }

            // The identity step can appear after the list was built, when a later profile starts
            // requiring the check. It is inserted right after the license step. Example: Payment,
            // License, Email, Address gives license index 1, so it goes in at 2. Steps are only
            // added here. An identity step is not removed when the check stops being required, and
            // the payment step is not changed when IsCompany changes.
            if (message.Parameter.RequiresIdentityCheck && Steps.All(x => x.Type != CompleteAccountStepType.IdentityVerification))
            {
                Steps.Insert(Steps.FindIndex(x => x.Type == CompleteAccountStepType.License) + 1,
                    new CompleteAccountStepItemViewModel(CompleteAccountStepType.IdentityVerification)
                    {
                        TranslatedTitle = "CompleteAccountViewModel.IdentityVerification.Waiting".GetTranslated(),
                        State = CompleteAccountStepState.Checking,
                        ClickCommand = CreateStepClickCommand(_ => { Navigation.Navigate<IdentityVerificationViewModel>(); })
                    });
            }

            // Notifies bindings of the possibly changed list. UpdateStepsStatus then sets states
            // on the same step objects, which holds the new states.
            RaisePropertyChanged(nameof(Steps));
            UpdateStepsStatus(message.Parameter);
        }

        private void OnDefaultCardChangedMessage(DefaultCardChangedMessage obj)
        {
            // A changed default card can change NeedToAddCC, so profile data is requested again
            // for the payment step.
            _userProfileService.RequestUserProfileDataUpdate();
        }
    }
}
