/*
 * Confirmation popover for cancelling a carpool listing. The alert asks the question, and its Yes
 * button runs the cancellation. The popover then shows progress and either closes with IsSuccess
 * set or shows an error. No InitialAutoExecutingCommand is set here, so nothing starts on its own.
 * The Yes button and the error's Retry button share one command.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.Carpool;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover
{
    public class CarpoolCancelListingPopoverViewModel : BaseStatefulPopoverViewModel, IAlertPopover, IProgressPopover, IErrorPopover
    {
        private readonly ICarpoolService _carpoolService;
        private int _carpoolId;
        private string _errorTitle;
        private string _errorMessage;

        public CarpoolCancelListingPopoverViewModel(ICarpoolService carpoolService)
        {
            _carpoolService = carpoolService;
            var initialAutoExecutingCommand = new AsyncCommand(CancelListingCommandBehavior);
            // Yes (Primary) starts the cancellation, and Cancel (Secondary) closes without it.
            AlertActionButtons = GetDefaultAlertActionButtons("NotificationsYes".GetTranslated(), initialAutoExecutingCommand);
            ErrorActionButtons = GetDefaultErrorActionButtons(initialAutoExecutingCommand);
        }
        
        public string AlertTitle => "CarpoolCreateListingItemViewModel.CancelListing".GetTranslated();
        public string AlertMessage => "CarpoolCreateListingItemViewModel.ConfirmCancel".GetTranslated();
        
        public string ProgressTitle => "CarpoolCreateListingItemViewModel.CancelProgressTitle".GetTranslated();
        public string ProgressMessage => "CarpoolCreateListingItemViewModel.CancelProgressMessage".GetTranslated();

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

        public List<PopoverButtonConfig> AlertActionButtons { get; }
        public List<PopoverButtonConfig> ErrorActionButtons { get; private set; }
        
        /// <summary>
        /// Must be set before Yes is pressed; otherwise the field's default of zero is sent to the
        /// service.
        /// </summary>
        public void SetCarpoolId(int id)
        {
            _carpoolId = id;
        }

        private async Task CancelListingCommandBehavior()
        {
            State = PopoverState.Progress;
            var result = await _carpoolService.CancelListing(_carpoolId);

            if (result.Success)
            {
                IsSuccess = true;
                await CloseCommand.ExecuteAsync();
            }
            else
            {
                ErrorTitle = GetErrorTitleFromApiResponse(result);
                ErrorMessage = GetErrorMessageFromApiResponse(result);
                
                // The setter does not notify, so the swap to the single app-store button is
                // announced by hand.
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
