/*
 * Makes a reservation request as soon as the popover runs its auto-executing command, then turns
 * the server's answer into one of four popover states: Progress, Alert, Error or Success. Callers
 * must pass the reservation parameters through SetReservationData, and may pass a blocked-user
 * callback, before InitialAutoExecutingCommand executes, because every request reads
 * _startReservationParams. StartReservationCommandBehavior maps the response's message key to a
 * title, a message and a set of buttons. Each primary button is wired to one of the private
 * behaviors, which retry the request, pay debt, or close the popover and navigate elsewhere.
 * Shared app state is changed through MapViewModel.Instance and MainViewModel.Instance: the
 * selected asset is cleared and the main tab is switched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Popover.Interfaces;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using MelriFen.Core.ViewModels.Profile.Payments;
using MelriFen.Core.ViewModels.VerifyDriverLicense;
using MvvmCross;
using MvvmCross.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using MelriFen.Core.Messages;

namespace MelriFen.Core.ViewModels.Popover
{
    /// <summary>
    /// One view model serves four popover states, so it implements the content interface for each
    /// state it can switch to through State.
    /// </summary>
    public class StartReservationPopoverViewModel : BaseStatefulPopoverViewModel, IProgressPopover, IErrorPopover, ISuccessPopover, IAlertPopover
    {
        private readonly IReservationService _reservationService;
        private readonly IUserProfileService _userProfileService;
        /// <summary>
        /// Created once in the constructor and reused whenever the matching error branch rebuilds
        /// ErrorActionButtons.
        /// </summary>
        private readonly AsyncCommand _payCommand;
        private readonly AsyncCommand _openAddressViewCommand;
        private readonly AsyncCommand _openPaymentCardsViewCommand;
        private readonly AsyncCommand _openDriverLicenseViewCommand;
        private readonly AsyncCommand _openAgreementsViewCommand;
        private readonly AsyncCommand _showActiveReservationCommand;
        private readonly AsyncCommand _showBlockedUserInfoCommand;

        /// <summary>
        /// The progress texts start with the reserving wording; PayCommandBehavior replaces them
        /// with payment wording before it shows progress again.
        /// </summary>
        private string _progressTitle = "AssetDrawerViewModel.PopoverReservingTitle".GetTranslated();
        private string _progressMessage = "AssetDrawerViewModel.PopoverReservingMessage".GetTranslated();
        private string _errorTitle;
        private string _errorMessage;
        /// <summary>
        /// Null until SetReservationData is called; both ReserveAsync calls and GetAlertMessage
        /// read it without a null check.
        /// </summary>
        private StartReservationParams _startReservationParams;
        /// <summary>
        /// Optional; when it is null, the blocked-user OK button only closes the popover.
        /// </summary>
        private Action _blockedUserAction;

        public StartReservationPopoverViewModel(IReservationService reservationService, IUserProfileService userProfileService)
        {
            _reservationService = reservationService;
            _userProfileService = userProfileService;

            _payCommand = new AsyncCommand(PayCommandBehavior);
            _openAddressViewCommand = new AsyncCommand(OpenAddressViewCommandBehavior);
            _openAgreementsViewCommand = new AsyncCommand(OpenAgreementsViewCommandBehavior);
            _openDriverLicenseViewCommand = new AsyncCommand(OpenDriverLicenseViewCommandBehavior);
            _openPaymentCardsViewCommand = new AsyncCommand(OpenPaymentCardsViewCommandBehavior);
            _showBlockedUserInfoCommand = new AsyncCommand(ShowBlockedUserInfoCommandBehavior);
            _showActiveReservationCommand = new AsyncCommand(ShowActiveReservationCommandBehavior);
            // Kept local because it is reached only through InitialAutoExecutingCommand and never
            // bound to a button.
            var startReservationCommand = new AsyncCommand(StartReservationCommandBehavior);

            // The success texts are fixed translations, so this single close button can be built
            // once here.
            SuccessActionButtons = new List<PopoverButtonConfig>
            {
                new (
                    "AssetDrawerViewModel.InvoiceNotPaidPayPopupSuccessOk".GetTranslated(),
                    PopoverButtonActionType.Secondary,
                    CloseCommand
                ),
            };

            // The popover starts in Progress, so the reserving texts show while the first request
            // awaits the server.
            SetInitialState(PopoverState.Progress);
            InitialAutoExecutingCommand = startReservationCommand;
        }

        public int AutoCloseTimerSeconds => 3;
        /// <summary>
        /// These are plain auto-properties with no change notification, so the alert branch raises
        /// PropertyChanged for them explicitly before it switches State.
        /// </summary>
        public string AlertTitle { get; private set; }
        public string AlertMessage { get; private set; }
        public string ProgressTitle
        {
            get => _progressTitle;
            private set => SetProperty(ref _progressTitle, value);
        }

        public string ProgressMessage
        {
            get => _progressMessage;
            private set => SetProperty(ref _progressMessage, value);
        }

        public string ErrorTitle
        {
            get => _errorTitle;
            private set => SetProperty(ref _errorTitle, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            private set => SetProperty(ref _errorMessage, value);
        }

        public string SuccessTitle => "AssetDrawerViewModel.InvoiceNotPaidPayPopupSuccess".GetTranslated();
        public string SuccessMessage => "AssetDrawerViewModel.InvoiceNotPaidPayPopupSuccessMessage".GetTranslated();
        /// <summary>
        /// The button lists are replaced whole and their setters do not notify, so each branch
        /// raises RaisePropertyChanged after assigning a list.
        /// </summary>
        public List<PopoverButtonConfig> AlertActionButtons { get; private set; }
        public List<PopoverButtonConfig> ErrorActionButtons { get; private set; }
        public List<PopoverButtonConfig> SuccessActionButtons { get; }

        /// <summary>
        /// The object is stored by reference and read again by the free-time retry, so changing it
        /// afterwards changes what a retry sends.
        /// </summary>
        public void SetReservationData(StartReservationParams startReservationParams)
        {
            _startReservationParams = startReservationParams;
        }

        public void SetBlockedUserInfoAction(Action action)
        {
            _blockedUserAction = action;
        }

        /// <summary>
        /// Branches are tested in order, so a key matched by an equality check never reaches the
        /// helper predicates below it. Every non-success branch assigns texts and buttons first and
        /// sets State last, so the view switches to a state whose content is already filled in.
        /// </summary>
        private async Task StartReservationCommandBehavior()
        {
            // Sets Progress even though the constructor already did, so the state is correct
            // whenever this command runs.
            State = PopoverState.Progress;
            var startReservationResponse = await _reservationService.ReserveAsync(
                _startReservationParams.AssetId,
                _startReservationParams.PackageId,
                _startReservationParams.IsFranchiseSelected,
                _startReservationParams.CustomPackageParametersDto
            );

            if (startReservationResponse.Success)
            {
                // Tracking reads SelectedAssetItem before it is cleared a few lines below;
                // swapping that order would log a null asset.
                EventTracker.ReservationCreated(MapViewModel.Instance.SelectedAssetItem);
                // This extra event fires only for assets chosen from a radar push; if no location
                // is saved, null coordinates are passed.
                if (MapViewModel.Instance.SelectedFromRadarPush)
                {
                    var locationService = Mvx.IoCProvider.Resolve<ILocationProvider>();
                    EventTracker.CarReservedFromPush(locationService.SavedLocation?.Latitude, locationService.SavedLocation?.Longitude);
                }
                MapViewModel.Instance.SelectedAssetItem = null;
                MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Reservation);

                // IsSuccess is set before CloseCommand runs, so the close happens with a
                // successful outcome already recorded.
                IsSuccess = true;
                await CloseCommand.ExecuteAsync();
            }
            else if (startReservationResponse.MessageKey == ApiMessageKey.FreeTimeEndedForVehicle.ToString())
            {
                // This key does not fail the flow: the user is asked whether to reserve anyway,
                // with a description built from the selected pricing.
                AlertTitle = "StartReservationPopoverViewModel.FreeTimeExpiredTitle".GetTranslated();
                AlertMessage = GetAlertMessage();
                // Built anew for each alert. It repeats the same request with an extra true
                // argument, then mirrors the success handling or shows a one-button error.
                var continueOnSelectedPrice = new AsyncCommand(async () =>
                {
                    State = PopoverState.Progress;
                    var response = await _reservationService.ReserveAsync(
                        _startReservationParams.AssetId,
                        _startReservationParams.PackageId,
                        _startReservationParams.IsFranchiseSelected,
                        _startReservationParams.CustomPackageParametersDto,
                        true
                    );

                    // Any failure on retry, whatever its message key, gets a generic error with a
                    // single OK button; the specific branches of the first attempt are not
                    // applied.
                    if (!response.Success)
                    {
                        ErrorTitle = GetErrorTitleFromApiResponse(response, nameof(StartReservationCommandBehavior));
                        ErrorMessage = GetErrorMessageFromApiResponse(response);
                        ErrorActionButtons = new List<PopoverButtonConfig>
                        {
                            new(
                                "NotificationsOk".GetTranslated(),
                                PopoverButtonActionType.Primary,
                                CloseCommand
                            ),
                        };
                        // ErrorActionButtons does not notify by itself, so the change is raised
                        // before State becomes Error.
                        await RaisePropertyChanged(nameof(ErrorActionButtons));
                        State = PopoverState.Error;
                    }
                    else
                    {
                        // Same success steps as the first attempt: track the event, clear the
                        // selection, switch to the Reservation tab, then close with IsSuccess set.
                        EventTracker.ReservationCreated(MapViewModel.Instance.SelectedAssetItem);
                        if (MapViewModel.Instance.SelectedFromRadarPush)
                        {
                            var locationService = Mvx.IoCProvider.Resolve<ILocationProvider>();
                            EventTracker.CarReservedFromPush(locationService.SavedLocation?.Latitude, locationService.SavedLocation?.Longitude);
                        }
                        MapViewModel.Instance.SelectedAssetItem = null;
                        MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Reservation);

                        IsSuccess = true;
                        await CloseCommand.ExecuteAsync();
                    }
                });
                AlertActionButtons = new List<PopoverButtonConfig>
                {
                    new(
                        "StartReservationPopoverViewModel.ButtonYes".GetTranslated(),
                        PopoverButtonActionType.Primary,
                        continueOnSelectedPrice
                    ),
                    new(
                        "StartReservationPopoverViewModel.ButtonNo".GetTranslated(),
                        PopoverButtonActionType.Secondary,
                        CloseCommand
                    ),
                };
                // All three alert properties are raised before State changes, so the Alert view
                // binds the new values and not stale or null ones.
                await RaisePropertyChanged(nameof(AlertTitle));
                await RaisePropertyChanged(nameof(AlertMessage));
                await RaisePropertyChanged(nameof(AlertActionButtons));
                State = PopoverState.Alert;
            }
            else if (startReservationResponse.MessageKey == ApiMessageKey.ThereAreOtherActiveReservations.ToString())
            {
                // The message uses the service's first current reservation. If that list is empty,
                // the name and plate are null, and string.Format renders them as empty text.
                var reservation = _reservationService.CurrentReservations.FirstOrDefault();
                ErrorTitle = GetErrorTitleFromApiResponse(startReservationResponse, nameof(StartReservationCommandBehavior));
                ErrorMessage = String.Format(
                    "ReservationViewModel.YouHaveReservedCar".GetTranslated(),
                    reservation?.FullName,
                    reservation?.NumberPlate
                );
                ErrorActionButtons = new List<PopoverButtonConfig>
                {
                    new(
                        "MapViewModel.ShowReservationButtonText".GetTranslated(),
                        PopoverButtonActionType.Primary,
                        _showActiveReservationCommand
                    ),
                    new(
                        "NotificationsClose".GetTranslated(),
                        PopoverButtonActionType.Secondary,
                        CloseCommand
                    ),
                };
                await RaisePropertyChanged(nameof(ErrorActionButtons));
                State = PopoverState.Error;
            }
            else if (startReservationResponse.MessageKey == ApiMessageKey.AssetIsNotAvailableForYouAtTheMoment.ToString())
            {
                // SelectedAssetItem must be non-null here, because Id is read without a check; the
                // id is captured before the selection is cleared.
                var hiddenCarId = MapViewModel.Instance.SelectedAssetItem.Id;
                MapViewModel.Instance.SelectedAssetItem = null;
                ErrorTitle = GetErrorTitleFromApiResponse(startReservationResponse, nameof(StartReservationCommandBehavior));
                ErrorMessage = GetErrorMessageFromApiResponse(startReservationResponse);
                ErrorActionButtons = new List<PopoverButtonConfig>
                {
                    new(
                        "NotificationsOk".GetTranslated(),
                        PopoverButtonActionType.Primary,
                        CloseCommand
                    ),
                };
                await RaisePropertyChanged(nameof(ErrorActionButtons));
                // The error is shown first; the hidden-asset bookkeeping below runs while the
                // error is already on screen.
                State = PopoverState.Error;

                // Hidden assets are stored as one JSON dictionary keyed by asset id; if nothing is
                // stored (null), an empty dictionary is used.
                string allHiddenAssetsRaw = await SecureStorage.GetAsync("allHiddenAssets");
                Dictionary<int, HiddenAsset> hiddenAssets = (allHiddenAssetsRaw != null)
                    ? JsonSerializer.Deserialize<Dictionary<int, HiddenAsset>>(allHiddenAssetsRaw)
                    : new();
                // Hides the asset for five minutes from now in UTC; for example, a failure at
                // 12:00:00 UTC gives Until 12:05:00 UTC.
                var hiddenAsset = new HiddenAsset
                {
                    Id = hiddenCarId,
                    Until = DateTime.UtcNow.Add(TimeSpan.FromMinutes(5)),
                };
                // An existing entry is overwritten, so a repeat failure moves the hide window
                // forward instead of making Add throw on a duplicate key.
                if (hiddenAssets.ContainsKey(hiddenCarId))
                {
                    hiddenAssets[hiddenCarId] = hiddenAsset;
                }
                else
                {
                    hiddenAssets.Add(hiddenCarId, hiddenAsset);
                }
                // The whole dictionary is written back under the same key; this code does not
                // remove entries whose Until has passed.
                await SecureStorage.SetAsync("allHiddenAssets", JsonSerializer.Serialize(hiddenAssets));

                // Published on the main thread only after the storage write has completed, so any
                // subscriber that reads the key sees the new entry.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    CommonService.Messenger.Publish(new HiddenAssetsChangedMessage(this));
                });
            }
            else if (startReservationResponse.MessageKey == ApiMessageKey.FullAddressIsRequiredForReservation.ToString()
                     || startReservationResponse.MessageKey == ApiMessageKey.StreetAddressForUserMustBeFilled.ToString())
            {
                // Both address keys get the same error, whose primary button leads to the
                // add-address screen.
                ErrorTitle = GetErrorTitleFromApiResponse(startReservationResponse, nameof(StartReservationCommandBehavior));
                ErrorMessage = GetErrorMessageFromApiResponse(startReservationResponse);
                ErrorActionButtons = new List<PopoverButtonConfig>
                {
                    new(
                        "AssetDrawerViewModel.AddAddress".GetTranslated(),
                        PopoverButtonActionType.Primary,
                        _openAddressViewCommand
                    ),
                    new(
                        "NotificationsClose".GetTranslated(),
                        PopoverButtonActionType.Secondary,
                        CloseCommand
                    ),
                };
                await RaisePropertyChanged(nameof(ErrorActionButtons));
                State = PopoverState.Error;
            }
            else if (HasNoCreditCard(startReservationResponse.MessageKey))
            {
                // A missing or expired card gets a primary button that closes the popover and
                // opens the payment cards screen.
                ErrorTitle = GetErrorTitleFromApiResponse(startReservationResponse, nameof(StartReservationCommandBehavior));
                ErrorMessage = GetErrorMessageFromApiResponse(startReservationResponse);
                ErrorActionButtons = new List<PopoverButtonConfig>
                {
                    new(
                        "AssetDrawerViewModel.AddPaymentCard".GetTranslated(),
                        PopoverButtonActionType.Primary,
                        _openPaymentCardsViewCommand
                    ),
                    new(
                        "NotificationsClose".GetTranslated(),
                        PopoverButtonActionType.Secondary,
                        CloseCommand
                    ),
                };
                await RaisePropertyChanged(nameof(ErrorActionButtons));
                State = PopoverState.Error;
            }
            else if (HasNoDriverLicense(startReservationResponse.MessageKey))
            {
                // A missing, invalid or expired license gets a primary button that opens license
                // verification on top of the profile page.
                ErrorTitle = GetErrorTitleFromApiResponse(startReservationResponse, nameof(StartReservationCommandBehavior));
                ErrorMessage = GetErrorMessageFromApiResponse(startReservationResponse);
                ErrorActionButtons = new List<PopoverButtonConfig>
                {
                    new(
                        "AssetDrawerViewModel.AddDriversLicense".GetTranslated(),
                        PopoverButtonActionType.Primary,
                        _openDriverLicenseViewCommand
                    ),
                    new(
                        "NotificationsClose".GetTranslated(),
                        PopoverButtonActionType.Secondary,
                        CloseCommand
                    ),
                };
                await RaisePropertyChanged(nameof(ErrorActionButtons));
                State = PopoverState.Error;
            }
            else if (startReservationResponse.MessageKey == ApiMessageKey.UserNotAgreedToRequiredAgreements.ToString())
            {
                // The primary button closes the popover and opens the agreements screen.
                ErrorTitle = GetErrorTitleFromApiResponse(startReservationResponse, nameof(StartReservationCommandBehavior));
                ErrorMessage = GetErrorMessageFromApiResponse(startReservationResponse);
                ErrorActionButtons = new List<PopoverButtonConfig>
                {
                    new(
                        "AssetDrawerViewModel.AgreementsPopupOpen".GetTranslated(),
                        PopoverButtonActionType.Primary,
                        _openAgreementsViewCommand
                    ),
                    new(
                        "NotificationsClose".GetTranslated(),
                        PopoverButtonActionType.Secondary,
                        CloseCommand
                    ),
                };
                await RaisePropertyChanged(nameof(ErrorActionButtons));
                State = PopoverState.Error;
            }
            else if (HasDebt(startReservationResponse.MessageKey))
            {
                // HasDebt matched, but the cached profile shows no debt. The refresh is awaited,
                // so the DebtAmount formatted below comes from the reloaded profile.
                if (_userProfileService.ProfileData.DebtAmount <= 0)
                {
                    CommonService.Messenger.Publish(new UnlockRequestErrorMessageReceived(this));
                    await _userProfileService.RequestUserProfileDataUpdate(); // Invoice was just paid, lets update latest data
                }
                ErrorTitle = GetErrorTitleFromApiResponse(startReservationResponse, nameof(StartReservationCommandBehavior));
                // The debt is formatted with two decimals in the current culture, for example 12.5
                // becomes "12.50", and inserted into the translated template.
                ErrorMessage = String.Format("AssetDrawerViewModel.InvoiceNotPaidPopupMessage".GetTranslated(), $"{_userProfileService.ProfileData.DebtAmount:F2}");
                ErrorActionButtons = new List<PopoverButtonConfig>
                {
                    new(
                        "AssetDrawerViewModel.InvoiceNotPaidPopupPay".GetTranslated(),
                        PopoverButtonActionType.Primary,
                        _payCommand
                    ),
                    new(
                        "AssetDrawerViewModel.InvoiceNotPaidPopupCancel".GetTranslated(),
                        PopoverButtonActionType.Secondary,
                        CloseCommand
                    ),
                };
                await RaisePropertyChanged(nameof(ErrorActionButtons));
                State = PopoverState.Error;
            }
            else if (startReservationResponse.MessageKey == ApiMessageKey.UserIsBlocked.ToString())
            {
                // The only button closes the popover and then runs the callback passed to
                // SetBlockedUserInfoAction.
                ErrorTitle = GetErrorTitleFromApiResponse(startReservationResponse, nameof(StartReservationCommandBehavior));
                ErrorMessage = GetErrorMessageFromApiResponse(startReservationResponse);
                ErrorActionButtons = new List<PopoverButtonConfig>
                {
                    new(
                        "NotificationsOk".GetTranslated(),
                        PopoverButtonActionType.Primary,
                        _showBlockedUserInfoCommand
                    ),
                };
                await RaisePropertyChanged(nameof(ErrorActionButtons));
                State = PopoverState.Error;
            }
            else
            {
                // Every other key ends here, including InvoiceNotPaid and CreditLimitReached for
                // company profiles, because HasDebt returns false for them.
                ErrorTitle = GetErrorTitleFromApiResponse(startReservationResponse, nameof(StartReservationCommandBehavior));
                ErrorMessage = GetErrorMessageFromApiResponse(startReservationResponse);
                // When the response requires an app upgrade, the buttons from
                // GetUpgradeRequiredErrorActionButtons replace the plain OK button.
                if (startReservationResponse.IsUpgradeRequired)
                {
                    ErrorActionButtons = GetUpgradeRequiredErrorActionButtons();
                    await RaisePropertyChanged(nameof(ErrorActionButtons));
                }
                else
                {
                    ErrorActionButtons = new List<PopoverButtonConfig>
                    {
                        new(
                            "NotificationsOk".GetTranslated(),
                            PopoverButtonActionType.Primary,
                            CloseCommand
                        ),
                    };
                }
                // This covers the plain OK list, which is not raised inside its own branch.
                await RaisePropertyChanged(nameof(ErrorActionButtons));
                State = PopoverState.Error;
            }
        }

        /// <summary>
        /// Picks one of three descriptions in priority order: subscription, then named or custom
        /// package, then pay-as-you-go with the starting price. A custom package wins over
        /// PackageName for the inserted name; for example, PackageName "Weekend" together with a
        /// non-null CustomPackageParametersDto shows the translated custom-package label.
        /// </summary>
        private string GetAlertMessage()
        {
            // SubscriptionModel must be non-null whenever IsSubscription is true, because its
            // included minutes and kilometres are read directly.
            if (_startReservationParams.IsSubscription)
            {
                return string.Format(
                    "StartReservationPopoverViewModel.FreeTimeExpiredDescriptionSubscriptions".GetTranslated(),
                    _startReservationParams.SubscriptionModel.IncludedMinutes,
                    _startReservationParams.SubscriptionModel.IncludedKm
                );
            }
            else if (!string.IsNullOrEmpty(_startReservationParams.PackageName) || _startReservationParams.CustomPackageParametersDto != null)
            {
                return string.Format(
                    "StartReservationPopoverViewModel.FreeTimeExpiredDescriptionPackage".GetTranslated(),
                    _startReservationParams.CustomPackageParametersDto != null ? "StartReservationPopoverViewModel.CustomPackageName".GetTranslated() : _startReservationParams.PackageName
                );
            }
            else
            {
                return string.Format(
                    "StartReservationPopoverViewModel.FreeTimeExpiredDescriptionPayg".GetTranslated(),
                    _startReservationParams.StartingPrice
                );
            }
        }

        /// <summary>
        /// Reached only from the debt branch's Pay button. It pays through PayAll and then shows
        /// the fixed success state or an error. On a failure that does not require an upgrade,
        /// ErrorActionButtons is left unchanged, so the Pay and Cancel buttons remain for another
        /// attempt.
        /// </summary>
        private async Task PayCommandBehavior()
        {
            // Both progress texts notify on change and are set before State, so the spinner shows
            // payment wording and not reserving wording.
            ProgressTitle = "AssetDrawerViewModel.InvoiceNotPaidPayPopupProgressTitle".GetTranslated();
            ProgressMessage = "AssetDrawerViewModel.InvoiceNotPaidPayPopupProgressMessage".GetTranslated();
            State = PopoverState.Progress;

            var response = await _reservationService.PayAll();
            if (response.Success)
            {
                // IsSuccess stays unset here; the Success state's single button only runs
                // CloseCommand.
                State = PopoverState.Success;
            }
            else
            {
                ErrorTitle = GetErrorTitleFromApiResponse(response, nameof(PayCommandBehavior));
                ErrorMessage = GetErrorMessageFromApiResponse(response);
                if (response.IsUpgradeRequired)
                {
                    ErrorActionButtons = GetUpgradeRequiredErrorActionButtons();
                    await RaisePropertyChanged(nameof(ErrorActionButtons));
                }
                State = PopoverState.Error;
            }
        }

        /// <summary>
        /// Closes the popover first, clears the selection and switches to the Profile tab. It then
        /// opens MyProfileViewModel and, after a 100 ms pause, pushes the add-address page on top
        /// of it.
        /// </summary>
        private async Task OpenAddressViewCommandBehavior()
        {
            await CloseCommand.ExecuteAsync();
            MapViewModel.Instance.SelectedAssetItem = null;
            MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
            await Navigation.Navigate<MyProfileViewModel>();
            await Task.Delay(100);
            await Navigation.Navigate<AddAddressViewModel>();
        }

        /// <summary>
        /// Same close, clear and tab switch as the address path, but it navigates straight to
        /// payments with no intermediate profile page or delay.
        /// </summary>
        private async Task OpenPaymentCardsViewCommandBehavior()
        {
            await CloseCommand.ExecuteAsync();
            MapViewModel.Instance.SelectedAssetItem = null;
            MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
            await Navigation.Navigate<PaymentsViewModel>();
        }

        /// <summary>
        /// Follows the address path's sequence, ending on license number verification instead of
        /// add-address.
        /// </summary>
        private async Task OpenDriverLicenseViewCommandBehavior()
        {
            await CloseCommand.ExecuteAsync();
            MapViewModel.Instance.SelectedAssetItem = null;
            MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
            await Navigation.Navigate<MyProfileViewModel>();
            await Task.Delay(100);
            await Navigation.Navigate<VerifyDriverLicenseNumberViewModel>();
        }

        /// <summary>
        /// Unlike the other openers, it keeps the selected asset and does not change the main tab.
        /// </summary>
        private async Task OpenAgreementsViewCommandBehavior()
        {
            await CloseCommand.ExecuteAsync();
            await Navigation.Navigate<AgreementsViewModel>();
        }

        /// <summary>
        /// IsSuccess is set even though no reservation was created here, and the selection is
        /// cleared only after closing; the main view then switches to the Reservation tab.
        /// </summary>
        private async Task ShowActiveReservationCommandBehavior()
        {
            IsSuccess = true;
            await CloseCommand.ExecuteAsync();
            MapViewModel.Instance.SelectedAssetItem = null;
            MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Reservation);
        }

        /// <summary>
        /// The popover closes before the callback runs, and a null callback is skipped.
        /// </summary>
        private async Task ShowBlockedUserInfoCommandBehavior()
        {
            await CloseCommand.ExecuteAsync();
            _blockedUserAction?.Invoke();
        }

        /// <summary>
        /// Keys are compared with enum member names via nameof, which gives the same strings as the
        /// ToString comparisons in StartReservationCommandBehavior.
        /// </summary>
        private bool HasNoDriverLicense(string messageKey) => messageKey switch
        {
            nameof(ApiMessageKey.NoDriversLicenseProvided) => true,
            nameof(ApiMessageKey.DriversLicenseIsNotValid) => true,
            nameof(ApiMessageKey.DriverLicenseIsExpired) => true,
            _ => false
        };

        /// <summary>
        /// Company profiles never count as debtors, so for them these keys fall through to the
        /// generic error branch. ProfileData must be non-null when either key arrives.
        /// </summary>
        private bool HasDebt(string messageKey) => messageKey switch
        {
            nameof(ApiMessageKey.InvoiceNotPaid) => !_userProfileService.ProfileData.IsCompany,
            nameof(ApiMessageKey.CreditLimitReached) => !_userProfileService.ProfileData.IsCompany,
            _ => false
        };

        /// <summary>
        /// Both card keys lead to the same add-payment-card error.
        /// </summary>
        private bool HasNoCreditCard(string messageKey) => messageKey switch
        {
            nameof(ApiMessageKey.NoCreditCardProvided) => true,
            nameof(ApiMessageKey.CreditCardExpired) => true,
            _ => false
        };
    }
}
