/*
 * Confirms and pays the user's whole outstanding debt. Callers set the amount through
 * SetDebtValue, which builds the alert title. The pay command, shared by the confirm and retry
 * buttons, moves to Progress and calls PayAll on the reservation service. It then moves to Success
 * with IsSuccess set, or to Error with texts taken from the response. Apart from the alert title,
 * every text comes from a fixed translation key.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover
{
    public class PayAllDebtPopoverViewModel : BaseStatefulPopoverViewModel,
        IAlertPopover, IProgressPopover, IErrorPopover, ISuccessPopover
    {
        private readonly ICountryManager _countryManager;
        private readonly IReservationService _reservationService;

        private string _errorTitle;
        private string _errorMessage;
        /// <summary>
        /// Null until SetDebtValue runs. It is backed by a field with change notification, so a
        /// title set after the popover is bound still reaches the view.
        /// </summary>
        private string _alertTitle;

        public PayAllDebtPopoverViewModel(IReservationService reservationService, ICountryManager countryManager)
        {
            _countryManager = countryManager;
            _reservationService = reservationService;

            AsyncCommand payAllCommand = new AsyncCommand(PayAllDebtCommandBehavior);

            AlertActionButtons = GetDefaultAlertActionButtons(
                "UserNotificationsPaymentYesCharge".GetTranslated(), payAllCommand);
            ErrorActionButtons = GetDefaultErrorActionButtons(payAllCommand);
            SuccessActionButtons = GetDefaultSuccessActionButtons();
        }

        public int AutoCloseTimerSeconds => 3;

        public string AlertTitle
        {
            get => _alertTitle;
            private set => SetProperty(ref _alertTitle, value);
        }

        public string AlertMessage => "UserNotificationsPaymentDescription".GetTranslated();

        public string ProgressTitle => "UserNotificationsPaymentPaying".GetTranslated();

        public string ProgressMessage => "UserNotificationsPaymentPayingMessage".GetTranslated();

        public string SuccessTitle => "UserNotificationsPaymentSuccessTitle".GetTranslated();

        public string SuccessMessage => "UserNotificationsPaymentSuccess".GetTranslated();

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

        public List<PopoverButtonConfig> SuccessActionButtons { get; }

        /// <summary>
        /// Formats the translated template with the amount, at two decimals, as argument 0 and the
        /// current country's currency symbol as argument 1. For example, 12.5 is shown as 12.50,
        /// with the decimal separator set by the current culture. The amount itself is not kept,
        /// and PayAll is called without one.
        /// </summary>
        public void SetDebtValue(decimal amount)
        {
            AlertTitle = string.Format("UserNotificationsPaymentText".GetTranslated(), amount.ToString("F2"),
                _countryManager.CurrentCountryConfig.CurrencySymbol);
        }

        private async Task PayAllDebtCommandBehavior()
        {
            // Set up popover view model in Progress State
            State = PopoverState.Progress;

            ApiResponse payAllResponse = await _reservationService.PayAll();

            // On success this moves to the Success state instead of closing at once; IsSuccess is
            // set before the state changes.
            if (payAllResponse.Success)
            {
                IsSuccess = true;
                State = PopoverState.Success;
            }
            else
            {
                ErrorTitle = GetErrorTitleFromApiResponse(payAllResponse);
                ErrorMessage = GetErrorMessageFromApiResponse(payAllResponse);
                if (payAllResponse.IsUpgradeRequired)
                {
                    ErrorActionButtons = GetUpgradeRequiredErrorActionButtons();
                    await RaisePropertyChanged(nameof(ErrorActionButtons));
                }

                State = PopoverState.Error;
            }
        }
    }
}
