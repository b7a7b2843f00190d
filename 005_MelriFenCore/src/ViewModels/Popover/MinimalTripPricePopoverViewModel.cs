/*
 * Asks the user to accept a minimum trip price before either unlocking a car to start a trip or
 * extending a reservation, then carries out that request. Initialize must run before the popover
 * is shown, because it sets the mode, the alert texts and both button lists. The action command
 * picks one of three service calls and closes with IsSuccess on success. Otherwise it either
 * returns to the alert state with a face-check prompt or shows the error state with retry and
 * cancel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.DriverLicense;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Popover.Interfaces;

using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Popover
{
    public class MinimalTripPricePopoverViewModel : BaseStatefulPopoverViewModel, IAlertPopover, IProgressPopover, IErrorPopover
    {
        private readonly IReservationService _reservationService;
        private readonly IDriverLicenseService _driverLicenseService;

        /// <summary>
        /// Set when a response reports that no money could be authorized. From then on every retry
        /// calls RepeatReservePayment instead of starting or extending again, and nothing in this
        /// class sets it back to false.
        /// </summary>
        private bool _isPaymentRejected = false;
        private string _errorTitle;
        private string _errorMessage;

        public MinimalTripPricePopoverViewModel(IReservationService reservationService,
            IDriverLicenseService driverLicenseService)
        {
            _reservationService = reservationService;
            _driverLicenseService = driverLicenseService;
        }

        public bool IsExtendReservation { get; private set; }

        public string AlertMessage { get; private set; }

        public string AlertTitle { get; private set; }

        /// <summary>
        /// Both progress texts are read fresh on each get from IsExtendReservation, which only
        /// Initialize sets.
        /// </summary>
        public string ProgressTitle => IsExtendReservation
            ? "MinimalTripPricePopoverViewModel.ProgressTitleExtend".GetTranslated()
            : "MinimalTripPricePopoverViewModel.ProgressTitleUnlock".GetTranslated();

        public string ProgressMessage => IsExtendReservation
            ? "MinimalTripPricePopoverViewModel.ProgressMessageExtend".GetTranslated()
            : "MinimalTripPricePopoverViewModel.ProgressMessageUnlock".GetTranslated();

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

        public List<PopoverButtonConfig> AlertActionButtons { get; private set; }

        public List<PopoverButtonConfig> ErrorActionButtons { get; private set; }

        /// <summary>
        /// Builds a separate command instance for the alert's primary button and for the error's
        /// retry button, and both run ActionCommandBehavior. Until this method runs, the button
        /// lists and alert texts are null.
        /// </summary>
        public void Initialize(bool isExtendReservation, string message)
        {
            IsExtendReservation = isExtendReservation;
            AlertMessage = message;
            AlertTitle = isExtendReservation
                ? "MinimalTripPricePopoverViewModel.AlertTitleExtend".GetTranslated()
                : "MinimalTripPricePopoverViewModel.AlertTitleUnlock".GetTranslated();

            AlertActionButtons = new List<PopoverButtonConfig>()
            {
                new PopoverButtonConfig(GetAlertActionButtonTitle(), PopoverButtonActionType.Primary,
                    new AsyncCommand(ActionCommandBehavior)),
                new PopoverButtonConfig("NotificationsCancel".GetTranslated(), PopoverButtonActionType.Secondary, CloseCommand)
            };

            ErrorActionButtons = new List<PopoverButtonConfig>()
            {
                new PopoverButtonConfig("NotificationsRetry".GetTranslated(), PopoverButtonActionType.Primary,
                    new AsyncCommand(ActionCommandBehavior)),
                new PopoverButtonConfig("NotificationsCancel".GetTranslated(), PopoverButtonActionType.Secondary, CloseCommand)
            };
        }

        private async Task ActionCommandBehavior()
        {
            State = PopoverState.Progress;

            ApiResponse response;
            // Order matters here: a rejected payment takes priority over the mode, so after a
            // no-money failure even an extend retry repeats the payment instead. In the other two
            // branches a missing reservation sends id 0 to the service.
            if (_isPaymentRejected)
            {
                response = await _reservationService.RepeatReservePayment();
            }
            else if (IsExtendReservation)
            {
                response = await _reservationService.ExtendReservationAsync(_reservationService.CurrentReservations.FirstOrDefault()?.Id ?? 0);
            }
            else
            {
                response = await _reservationService.StartTripAsync(_reservationService.CurrentReservations.FirstOrDefault()?.Id ?? 0);
            }

            if (response.Success)
            {
                IsSuccess = true;
                await CloseCommandBehavior();
            }
            else
            {
                // MessageKey is compared with the enum member's name as a string. This check does
                // not return, so the no-money case still falls through to the error state, whose
                // retry then takes the repeat-payment branch.
                if (response.MessageKey == ApiMessageKey.AssetCantBeReservedNoMoneyAuthorized.ToString())
                {
                    _isPaymentRejected = true;
                }
                // A face-check requirement reuses the alert state rather than the error state. The
                // alert texts and buttons are replaced by one face-check button, so no cancel
                // button remains. The explicit notifications are needed because these
                // auto-property setters raise none.
                if (response.MessageKey == ApiMessageKey.FaceCheckRequired.ToString())
                {
                    AlertTitle = "FaceCheckRequired.Title".GetTranslated();
                    AlertMessage = "FaceCheckRequired.Description".GetTranslated();
                    AlertActionButtons = new List<PopoverButtonConfig>()
                    {
                        new PopoverButtonConfig("FaceCheckRequired.ButtonTitle".GetTranslated(), PopoverButtonActionType.Primary,
                            new AsyncCommand(async () =>
                            {
                                // The close is chained with ContinueWith, so it is started once
                                // the face-check task completes, whatever that task's outcome.
                                await _driverLicenseService.StartFaceCheckProcess()
                                    .ContinueWith(task => CloseCommandBehavior());
                            }))
                    };
                    await RaisePropertyChanged(nameof(AlertTitle));
                    await RaisePropertyChanged(nameof(AlertMessage));
                    await RaisePropertyChanged(nameof(AlertActionButtons));
                    State = PopoverState.Alert;
                    return;
                }
                ErrorTitle = GetErrorTitleFromApiResponse(response);
                ErrorMessage = GetErrorMessageFromApiResponse(response);
                if (response.IsUpgradeRequired)
                {
                    ErrorActionButtons = GetUpgradeRequiredErrorActionButtons();
                    await RaisePropertyChanged(nameof(ErrorActionButtons));
                }

                State = PopoverState.Error;
            }
        }

        private string GetAlertActionButtonTitle()
        {
            return IsExtendReservation
                ? "MinimalTripPricePopoverViewModel.AlertActionTitleExtend".GetTranslated()
                : "MinimalTripPricePopoverViewModel.AlertActionTitleUnlock".GetTranslated();
        }
    }
}
