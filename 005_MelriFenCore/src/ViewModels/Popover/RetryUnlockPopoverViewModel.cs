/*
 * Drives a popover that offers to retry unlocking through the reservation service, moving between
 * alert, progress and error states. The alert and error buttons share one retry command, so a
 * failed attempt can be retried from the error state and runs the same flow again. A successful
 * unlock sets IsSuccess and closes the popover. A failed unlock fills ErrorTitle and ErrorMessage
 * from the response and then shows the error state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover
{
    public class RetryUnlockPopoverViewModel : BaseStatefulPopoverViewModel, IAlertPopover, IProgressPopover, IErrorPopover
    {
        private readonly IReservationService _reservationService;

        private string _errorMessage;
        private string _errorTitle;
        private readonly List<PopoverButtonConfig> _alertActionButtons;
        private readonly List<PopoverButtonConfig> _errorActionButtons;

        public RetryUnlockPopoverViewModel(IReservationService reservationService)
        {
            _reservationService = reservationService;

            // This single command instance backs both button lists, so a retry from either state
            // runs RetryUnlockCarUsingLock.
            var retryUnlockCommand = new AsyncCommand(RetryUnlockCarUsingLock);
            _alertActionButtons = GetDefaultAlertActionButtons("UnlockRetry".GetTranslated(), retryUnlockCommand);
            _errorActionButtons = GetDefaultErrorActionButtons(retryUnlockCommand);
        }

        public string AlertTitle => "BookingNotFinishedTitle".GetTranslated();
        public string AlertMessage => "UnlockCarDescription".GetTranslated();

        public string ProgressTitle => "UnlockingLockWait".GetTranslated();
        public string ProgressMessage => "ProgressMessage".GetTranslated();

        public string ErrorTitle
        {
            get => _errorTitle;
            // Only a failed unlock writes these texts, and SetProperty raises the change
            // notification the error view needs.
            private set => SetProperty(ref _errorTitle, value, nameof(ErrorTitle));
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            private set => SetProperty(ref _errorMessage, value, nameof(ErrorMessage));
        }

        public List<PopoverButtonConfig> AlertActionButtons => _alertActionButtons;
        public List<PopoverButtonConfig> ErrorActionButtons => _errorActionButtons;
        
        private async Task RetryUnlockCarUsingLock()
        {
            // Progress is set before the awaited call, so the wait state is visible while the
            // unlock request runs.
            State = PopoverState.Progress;

            var response = await _reservationService.UnlockAsync();

            EventTracker.RetryUnlockFromHelp();

            if (response.Success)
            {
                // IsSuccess is set before closing, so it is already true when the close runs.
                IsSuccess = true;
                await CloseCommand.ExecuteAsync();
            }
            else
            {
                // Both error texts are written before State switches to Error, so the error view
                // shows this attempt's texts.
                ErrorTitle = GetErrorTitleFromApiResponse(response, "UnlockCarErrorTitle", "RetryUnlockCarUsingLock");
                ErrorMessage = GetErrorMessageFromApiResponse(response);
                State = PopoverState.Error;
            }
        }
    }
}
