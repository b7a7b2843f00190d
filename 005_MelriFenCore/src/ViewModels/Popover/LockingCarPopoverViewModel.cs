/*
 * Ends the user's current reservation behind a progress popover that opens in Progress, with the
 * stop command set as its initial auto-executing command. The command takes the first current
 * reservation and asks the reservation service to stop it. On success it records a completed-trip
 * event and closes with IsSuccess true. A failed stop shows the error state, whose retry button
 * reruns the same command.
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
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover
{
    public class LockingCarPopoverViewModel : BaseStatefulPopoverViewModel, IErrorPopover, IProgressPopover
    {
        private readonly IReservationService _reservationService;

        private string _errorTitle;
        private string _errorMessage;

        public LockingCarPopoverViewModel(IReservationService reservationService)
        {
            _reservationService = reservationService;

            AsyncCommand repeatActionCommand = new AsyncCommand(StopReservationCommandBehavior);

            ErrorActionButtons = GetDefaultErrorActionButtons(repeatActionCommand);

            // There is no alert step: the popover opens already busy, and the command that backs
            // the retry button is also the one assigned to start automatically.
            SetInitialState(PopoverState.Progress);
            InitialAutoExecutingCommand = repeatActionCommand; // Lock action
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

        public string ProgressTitle => "LockingCarPopoverViewModel.ProgressTitle".GetTranslated();

        public string ProgressMessage => "LockingCarPopoverViewModel.ProgressMessage".GetTranslated();

        public List<PopoverButtonConfig> ErrorActionButtons { get; private set; }

        private async Task StopReservationCommandBehavior()
        {
            State = PopoverState.Progress;

            // Zero stands for no current reservation: FirstOrDefault yields null on an empty list,
            // and the ?? falls back to 0.
            int reservationId = _reservationService.CurrentReservations.FirstOrDefault()?.Id ?? 0;

            if (reservationId == 0)
            {
                IsSuccess = false; // Closing false - there was no reservation and no error.
                await CloseCommandBehavior();
                return;
            }

            ApiResponse<ReservationHistoryDto> stopResponse =
                await _reservationService.StopReservationAsync(reservationId);
            // A success flag with a null result is treated as a failure and takes the error path.
            if (stopResponse.Success && stopResponse.Result != null)
            {
                // Compared with == true, so only an explicit true picks the first-trip event; any
                // other value records an ordinary completed reservation.
                if (stopResponse.Result.IsFirstTrip == true)
                {
                    EventTracker.FirstTripCompleted(stopResponse.Result);
                }
                else
                {
                    EventTracker.ReservationCompleted(stopResponse.Result);
                }

                IsSuccess = true;
                await CloseCommandBehavior();
            }
            else
            {
                ErrorTitle = GetErrorTitleFromApiResponse(stopResponse);
                ErrorMessage = GetErrorMessageFromApiResponse(stopResponse);

                if (stopResponse.IsUpgradeRequired)
                {
                    ErrorActionButtons = GetUpgradeRequiredErrorActionButtons();
                    await RaisePropertyChanged(nameof(ErrorActionButtons));
                }

                State = PopoverState.Error;
            }
        }
    }
}
