/*
 * Confirms and deletes one payment card, whose id the caller supplies through SetCardId before the
 * delete command runs. The delete command is shared by the alert's confirm button and the error's
 * retry button. It moves to Progress and calls the card service; on success it sets IsSuccess and
 * closes the popover at once instead of showing a success state. A failed response fills the error
 * texts from the response. An exception is logged and replaced by generic error texts with only a
 * close button.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.CreditCards;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover
{
    public class DeletePaymentCardPopoverViewModel : BaseStatefulPopoverViewModel, IAlertPopover, IProgressPopover, IErrorPopover
    {
        private readonly ICreditCardService _creditCardService;

        /// <summary>
        /// Stays 0 until SetCardId is called; the delete command sends whatever value this field
        /// holds at the moment it runs.
        /// </summary>
        private int _cardId;
        /// <summary>
        /// These start as empty strings rather than null, so the error bindings have text even
        /// before any failure has happened.
        /// </summary>
        private string _errorTitle = string.Empty;
        private string _errorMessage = string.Empty;

        public DeletePaymentCardPopoverViewModel(ICreditCardService creditCardService)
        {
            _creditCardService = creditCardService;

            AsyncCommand deleteCardCommand = new AsyncCommand(DeletePaymentCardCommandBehavior);

            AlertActionButtons = GetDefaultAlertActionButtons(
                "NotificationsYes".GetTranslated(), deleteCardCommand);
            ErrorActionButtons = GetDefaultErrorActionButtons(deleteCardCommand);
        }

        public string AlertTitle => "PaymentsViewModel.DeletePaymentCardNotificationTitle".GetTranslated();

        public string AlertMessage => "PaymentsViewModel.DeletePaymentCardNotification".GetTranslated();

        public string ProgressTitle => "PaymentsViewModel.DeletePaymentCardProgressTitle".GetTranslated();

        public string ProgressMessage => "PaymentsViewModel.DeletePaymentCardProgressMessage".GetTranslated();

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

        public void SetCardId(int cardId)
        {
            _cardId = cardId;
        }

        private async Task DeletePaymentCardCommandBehavior()
        {
            State = PopoverState.Progress;
            try
            {
                ApiResponse deleteResponse = await _creditCardService.Delete(_cardId);
                if (deleteResponse.Success)
                {
                    IsSuccess = true;
                    // This popover declares no success state, so a successful delete ends by
                    // closing. IsSuccess is set first, so it is already true when the close runs.
                    await CloseCommand.ExecuteAsync();
                }
                else
                {
                    ErrorTitle = GetErrorTitleFromApiResponse(deleteResponse);
                    ErrorMessage = GetErrorMessageFromApiResponse(deleteResponse);

                    if (deleteResponse.IsUpgradeRequired)
                    {
                        ErrorActionButtons = GetUpgradeRequiredErrorActionButtons();
                        await RaisePropertyChanged(nameof(ErrorActionButtons));
                    }

                    State = PopoverState.Error;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                ErrorTitle = GetErrorTitleUnknown();
                ErrorMessage = GetErrorMessageUnknown();

                // After an exception the retry button is gone for the rest of this instance's
                // life, because the list becomes a single Close button. Retrying is then
                // impossible from this popover, and the explicit notification below makes the view
                // pick up the new list.
                ErrorActionButtons = new List<PopoverButtonConfig>()
                {
                    new PopoverButtonConfig("NotificationsClose".GetTranslated(), PopoverButtonActionType.Secondary,
                        CloseCommand)
                };

                await RaisePropertyChanged(nameof(ErrorActionButtons));

                State = PopoverState.Error;
            }
        }
    }
}
