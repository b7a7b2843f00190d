/*
 * Popover that cancels a reservation as soon as it is shown. It starts in Progress, and its
 * InitialAutoExecutingCommand calls the reservation service with the id and DTO given through
 * SetReservationData. On success it sets IsSuccess and closes. When the server reports that the
 * reservation already ended with feedback saved, it switches to an alert showing the server
 * message. Any other failure shows an error whose Retry button runs the same cancellation again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover
{
    public class CancelReservationPopoverViewModel : BaseStatefulPopoverViewModel, IProgressPopover, IErrorPopover, IAlertPopover
    {
        private readonly IReservationService _reservationService;
        private string? _alertTitle;
        private string _errorTitle;
        private string _errorMessage;
        private int? _reservationId;
        private StopReservationDto? _stopReservationDto;

        public CancelReservationPopoverViewModel(IReservationService reservationService)
        {
            _reservationService = reservationService;
            var initialAutoExecutingCommand = new AsyncCommand(CancelReservationCommandBehavior);

            // The alert's only button treats the already-ended case as a success before closing.
            AlertActionButtons = new List<PopoverButtonConfig>
            {
                new ("NotificationsOk".GetTranslated(), PopoverButtonActionType.Secondary, new AsyncCommand(async () =>
                {
                    IsSuccess = true;
                    await CloseCommand.ExecuteAsync();
                }))
            };
            ErrorActionButtons = GetDefaultErrorActionButtons(initialAutoExecutingCommand);
            // Set silently, so the popover opens in Progress without a state-change notification.
            SetInitialState(PopoverState.Progress);
            InitialAutoExecutingCommand = initialAutoExecutingCommand;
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

        public string? AlertTitle
        {
            get => _alertTitle;
            private set => SetProperty(ref _alertTitle, value);
        }

        public string? AlertMessage { get; }
        
        public string ProgressTitle => "FeedbackViewModel.PopoverCancellingReservationTitle".GetTranslated();
        public string ProgressMessage => "FeedbackViewModel.PopoverCancellingReservationMessage".GetTranslated();
        
        public List<PopoverButtonConfig> AlertActionButtons { get; }
        public List<PopoverButtonConfig> ErrorActionButtons { get; private set; }

        /// <summary>
        /// Must be called before InitialAutoExecutingCommand runs. A null id turns the attempt into
        /// an error without any service call.
        /// </summary>
        public void SetReservationData(int? reservationId, StopReservationDto? stopReservationDto)
        {
            _reservationId = reservationId;
            _stopReservationDto = stopReservationDto;
        }

        private async Task CancelReservationCommandBehavior()
        {
            // Each run returns to Progress, which matters when Retry is pressed from the Error
            // state.
            State = PopoverState.Progress;
            
            if (!_reservationId.HasValue)
            {
                ErrorTitle = "NotificationsUnknownError".GetTranslated();
                ErrorMessage = "NoReservationIdError".GetTranslated();
                State = PopoverState.Error;

                return;
            }
            
            var result = await _reservationService.StopReservationAsync(_reservationId.Value, _stopReservationDto);

            if (result.Success)
            {
                // FirstOrDefault hands the tracker null when the service lists no current
                // reservation.
                EventTracker.ReservationCanceled(_reservationService.CurrentReservations.FirstOrDefault());
                IsSuccess = true;
                await CloseCommand.ExecuteAsync();
            }
            else if (result.MessageKey == ApiMessageKey.ReservationEndedFeedbackSaved.ToString())
            {
                State = PopoverState.Alert;
                AlertTitle = result.Message;
            }
            else
            {
                ErrorTitle = GetErrorTitleFromApiResponse(result);
                ErrorMessage = GetErrorMessageFromApiResponse(result);
                
                // ErrorActionButtons has a plain setter, so the change is announced by hand. Retry
                // and Cancel are replaced by a single app-store button.
                if (result.IsUpgradeRequired)
                {
                    ErrorActionButtons = GetUpgradeRequiredErrorActionButtons();
                    await RaisePropertyChanged(nameof(ErrorActionButtons));
                }
                
                State = PopoverState.Error;
            }
        }        
    }
}
