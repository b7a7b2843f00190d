/*
 * Wraps one agreement record as a bindable list item whose checkbox reports back to the screen
 * that owns it. The constructor writes the record's values straight into the backing fields, so no
 * change notification or callback fires while the item is built. After that, setting Confirmed
 * runs the owner's callback and then notifies the view.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MvvmCross.ViewModels;
using System;

namespace MelriFen.Core.ViewModels.ItemViewModels
{
    public class AgreementItemViewModel : MvxNotifyPropertyChanged
    {
        private string _title;
        private string _agreeActionLabel;
        private bool _confirmed;
        private string _url;
        private bool _isDisabled;
        /// <summary>
        /// The Confirmed setter calls this without a null check, so it must not be null.
        /// </summary>
        private Action _callbackToCheckButtonStatus;
        private AgreementType _agreementType;

        public AgreementItemViewModel(AgreementDto agreementDto, Action callbackToCheckButtonStatus, bool isDisabled = false)
        {
            _title = agreementDto.Title;
            _agreeActionLabel = agreementDto.AgreeActionLabel;
            _confirmed = agreementDto.Confirmed;
            _url = agreementDto.Url;
            _isDisabled = isDisabled;
            _callbackToCheckButtonStatus = callbackToCheckButtonStatus;
            _agreementType = agreementDto.AgreementType;
        }

        public string Title
        {
            get => _title;
            private set
            {
                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public string AgreeActionLabel
        {
            get => _agreeActionLabel;
            private set
            {
                _agreeActionLabel = value;
                RaisePropertyChanged(nameof(AgreeActionLabel));
            }
        }

        public string Url
        {
            get => _url;
            private set
            {
                _url = value;
                RaisePropertyChanged(nameof(Url));
            }
        }

        public bool Confirmed
        {
            get => _confirmed;
            set
            {
                _confirmed = value;
                // The callback runs before PropertyChanged is raised, and it runs on every
                // assignment, even when the value is unchanged.
                _callbackToCheckButtonStatus();
                RaisePropertyChanged(nameof(Confirmed));
            }
        }

        public bool IsDisabled 
        { 
            get => _isDisabled; 
            set
            {
                _isDisabled = value;
                RaisePropertyChanged(nameof(IsDisabled));
            }
        }

        /// <summary>
        /// Unlike the other properties, a change here raises no PropertyChanged, so a bound view is
        /// not refreshed.
        /// </summary>
        public AgreementType AgreementType { get => _agreementType; set => _agreementType = value; }
    }
}
