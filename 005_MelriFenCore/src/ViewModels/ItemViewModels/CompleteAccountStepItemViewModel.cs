/*
 * Represents one step of an account-completion checklist. The step type picks a default icon once,
 * in the constructor, and the current State swaps in a status icon for the checking, completed and
 * error states. Because Icon is computed, setting State also raises a change notification for
 * Icon.
 */
using MelriFen.Core.Enum;

namespace MelriFen.Core.ViewModels.ItemViewModels
{
    public class CompleteAccountStepItemViewModel : MvxNotifyPropertyChanged
    {
        private const string IconAddPayment = "ico_addpaymentmethod";
        private const string IconAddAddress = "ico_addaddress";
        private const string IconAddLicense = "ico_adddrivinglicense";
        private const string IconVerifyIdentity = "ico_verifyidentity";
        private const string IconVerifyEmail = "ico_verifyemail";

        private const string IconStatusCompleted = "ico_completed";
        private const string IconStatusChecking = "ico_waiting";
        private const string IconStatusError = "ico_error";

        private readonly CompleteAccountStepType _type;
        private readonly string _defaultIcon;

        private CompleteAccountStepState _state;
        private string _title;

        public CompleteAccountStepItemViewModel(CompleteAccountStepType type)
        {
            _type = type;

            // A step type not listed here leaves _defaultIcon null, and Icon returns that null in
            // any other state.
            switch (type)
            {
                case CompleteAccountStepType.Payment:
                    _defaultIcon = IconAddPayment;
                    break;
                case CompleteAccountStepType.Address:
                    _defaultIcon = IconAddAddress;
                    break;
                case CompleteAccountStepType.License:
                    _defaultIcon = IconAddLicense;
                    break;
                case CompleteAccountStepType.IdentityVerification:
                    _defaultIcon = IconVerifyIdentity;
                    break;
                case CompleteAccountStepType.Email:
                    _defaultIcon = IconVerifyEmail;
                    break;
            }
        }

        /// <summary>
        /// Assigned by the owner; the item passes itself as the parameter, so one handler can serve
        /// every step.
        /// </summary>
        public IMvxCommand<CompleteAccountStepItemViewModel> ClickCommand { get; set; }

        public CompleteAccountStepType Type => _type;

        public CompleteAccountStepState State
        {
            get => _state;

            set
            {
                SetProperty(ref _state, value);

                // Raised even when SetProperty found no change, so bindings to Icon always
                // refresh.
                RaisePropertyChanged(nameof(Icon));
            }
        }

        public string TranslatedTitle
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string Icon => GetCurrentIcon();

        /// <summary>
        /// Checking, Completed and HasError map to status icons; any other state, including the
        /// enum default, shows the type's own icon.
        /// </summary>
        private string GetCurrentIcon()
        {
            switch (State)
            {
                case CompleteAccountStepState.Checking:
                    return IconStatusChecking;
                case CompleteAccountStepState.Completed:
                    return IconStatusCompleted;
                case CompleteAccountStepState.HasError:
                    return IconStatusError;
                default:
                    return _defaultIcon;
            }
        }
    }
}
