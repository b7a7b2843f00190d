/*
 * Drives a confirm-then-delete flow for the user's account. The alert's confirm button and the
 * error's retry button share one command, which asks the profile service to request deletion. That
 * command moves State to Progress and awaits the service. It then either sets IsSuccess and moves
 * to Success, or fills the error texts from the response and moves to Error.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover
{
    public class DeleteAccountPopoverViewModel : BaseStatefulPopoverViewModel,
        IAlertPopover, IProgressPopover, IErrorPopover, ISuccessPopover
    {
        private readonly IUserProfileService _userProfileService;

        private string _errorTitle;
        private string _errorMessage;

        public DeleteAccountPopoverViewModel(IUserProfileService userProfileService)
        {
            _userProfileService = userProfileService;

            // One command instance backs both the alert's confirm button and the error buttons, so
            // a retry after a failure sends exactly the same request.
            AsyncCommand deleteAccountCommand = new AsyncCommand(DeleteAccountCommandBehavior);

            AlertActionButtons = GetDefaultAlertActionButtons(
                "MyProfileViewModel.RequestDeleteConfirmPopupButton".GetTranslated(), deleteAccountCommand);
            ErrorActionButtons = GetDefaultErrorActionButtons(deleteAccountCommand);
            SuccessActionButtons = GetDefaultSuccessActionButtons();
        }

        /// <summary>
        /// A constant 3, exposed through the success interface next to the success texts and
        /// buttons; nothing here changes it.
        /// </summary>
        public int AutoCloseTimerSeconds => 3;

        public string AlertTitle
            => "MyProfileViewModel.RequestDeleteConfirmPopupTitle".GetTranslated();

        public string AlertMessage
            => "MyProfileViewModel.RequestDeleteConfirmPopupDescription".GetTranslated();

        public string ProgressTitle
            => "MyProfileViewModel.RequestDeletePopoverProgressTitle".GetTranslated();

        public string ProgressMessage
            => "MyProfileViewModel.RequestDeletePopoverProgressMessage".GetTranslated();

        public string SuccessTitle => "MyProfileViewModel.RequestDeleteSuccessTitle".GetTranslated();

        public string SuccessMessage
            => "MyProfileViewModel.RequestDeleteSuccessDescription".GetTranslated();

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

        /// <summary>
        /// Unlike the other two button lists, this one has a private setter, because a failed
        /// request that requires an upgrade swaps in a different button set.
        /// </summary>
        public List<PopoverButtonConfig> ErrorActionButtons { get; private set; }

        public List<PopoverButtonConfig> SuccessActionButtons { get; }

        private async Task DeleteAccountCommandBehavior()
        {
            // Set up popover view model in Progress State
            State = PopoverState.Progress;

            ApiResponse apiResponse = await _userProfileService.RequestToBeDeleted();

            if (apiResponse.Success)
            {
                IsSuccess = true;
                State = PopoverState.Success;
            }
            else
            {
                // The error texts are written before State becomes Error, so they are already
                // filled when the error state is shown; they keep the last failure's values until
                // another failure overwrites them.
                ErrorTitle = GetErrorTitleFromApiResponse(apiResponse);
                ErrorMessage = GetErrorMessageFromApiResponse(apiResponse);
                if (apiResponse.IsUpgradeRequired)
                {
                    // An upgrade-required failure replaces the retry buttons for the rest of this
                    // instance's life. The explicit notification is needed because the
                    // auto-property setter raises none.
                    ErrorActionButtons = GetUpgradeRequiredErrorActionButtons();
                    await RaisePropertyChanged(nameof(ErrorActionButtons));
                }

                State = PopoverState.Error;
            }
        }
    }
}
