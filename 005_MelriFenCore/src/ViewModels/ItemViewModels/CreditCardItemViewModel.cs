/*
 * Exposes a payment card for a card list, reading its fields straight from the wrapped
 * CreditCardDto. RightIcon is stored rather than computed, so both IsDefault and IsEditMode
 * recompute it when set. Edit mode takes precedence and shows the delete icon; otherwise a
 * checkbox reflects the default flag. A tap raises ItemClick with the card Id for the owner to
 * handle.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Enum;
using MelriFen.Core.Extensions;

namespace MelriFen.Core.ViewModels.ItemViewModels
{
    public class CreditCardItemViewModel : MvxNotifyPropertyChanged
    {
        private const string IconNameDelete = "ico_delete";
        private const string IconNameCheckMarkOn = "ctrl_checkbox_on";
        private const string IconNameCheckMarkOff = "ctrl_checkbox_off";

        private const string IconNameCardTypeVisa = "card_visa";
        private const string IconNameCardTypeMastercard = "card_mastercard";
        private const string IconNameCardTypeGeneric = "card_generic";

        private const string IconNameCardHolderTypePersonal = "ico_personal_account";
        private const string IconNameCardHolderTypeBusiness = "ico_business_payment_method";

        private readonly CreditCardDto _card;

        private bool _isEditMode;
        /// <summary>
        /// The constructor overwrites this with the icon that matches the card's state.
        /// </summary>
        private string _rightIcon = IconNameCheckMarkOff;

        public CreditCardItemViewModel(CreditCardDto card)
        {
            _card = card;
            // Computed here because RightIcon is stored, not derived on read.
            RightIcon = GetRightIcon();

            ItemClickCommand = new MvxCommand(ItemClickCommandBehavior);
        }

        public event EventHandler<int> ItemClick;

        private void ItemClickCommandBehavior() => ItemClick?.Invoke(this, Id);

        public IMvxCommand ItemClickCommand { get; }

        public int Id => _card.Id;

        public bool IsDefault
        {
            get => _card.Default;
            set
            {
                // Writes through to the DTO passed to the constructor, not to a copy held by this
                // class.
                _card.Default = value;
                RightIcon = GetRightIcon();

                RaisePropertyChanged(nameof(IsDefault));
            }
        }

        public bool IsEditMode
        {
            get => _isEditMode;
            set
            {
                _isEditMode = value;
                RightIcon = GetRightIcon();

                RaisePropertyChanged(nameof(IsEditMode));
            }
        }

        public string RightIcon
        {
            get => _rightIcon;
            private set => SetProperty(ref _rightIcon, value);
        }

        public bool IsBusiness => _card.Owner == CreditCardOwnerType.Company;

        /// <summary>
        /// Company cards show the company name, and personal cards show a translated label.
        /// </summary>
        public string Name => IsBusiness ? _card.CompanyName : LanguageExtensions.GetTranslated("PaymentCardsViewModel.Personal");

        /// <summary>
        /// Prefixes masking dots, so a card Name of "1234" is shown as "•••• 1234".
        /// </summary>
        public string Description => "•••• " + CleanDescription;

        public string CleanDescription => _card.Name;

        public string CompanyName => _card.CompanyName;

        public string CardHolderTypeIcon => IsBusiness ? IconNameCardHolderTypeBusiness : IconNameCardHolderTypePersonal;

        public string CardTypeIcon => GetCardTypeIcon();

        /// <summary>
        /// Edit mode takes priority over the default flag.
        /// </summary>
        private string GetRightIcon()
        {
            if (IsEditMode)
                return IconNameDelete;
            else if (!IsDefault)
                return IconNameCheckMarkOff;
            else
                return IconNameCheckMarkOn;
        }

        /// <summary>
        /// Visa and Mastercard get their own icons, and any other card type gets the generic one.
        /// </summary>
        private string GetCardTypeIcon()
        {
            return _card.Type switch
            {
                CreditCardType.Visa => IconNameCardTypeVisa,
                CreditCardType.Mastercard => IconNameCardTypeMastercard,
                _ => IconNameCardTypeGeneric,
            };
        }
    }
}
