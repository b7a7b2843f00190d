/*
 * Represents one country row in a phone-code list. Each row keeps its own selected and first-item
 * flags. A click runs ClickCommand, which forwards the row to a select command that all rows
 * share, so that one handler can tell which country was picked.
 */
using MelriFen.Core.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.ItemViewModels
{
    public class PhoneCodeItemViewModel : MvxNotifyPropertyChanged
    {
        private bool _isSelected;
        private bool _firstItem;
        private CountryModel _country;
        private IMvxCommand _command;
        private IMvxCommand _clickCommand;
        public PhoneCodeItemViewModel(CountryModel country, IMvxCommand command)
        {
            Country = country;
            Command = command;
            // The command is built once per row, and ExecuteOnClick passes this row as the
            // parameter of the shared command.
            ClickCommand = new MvxCommand(ExecuteOnClick);
        }

        /// <summary>
        /// Country.
        /// </summary>
        public CountryModel Country
        {
            get => _country;
            set => _country = value;
        }

        /// <summary>
        /// Whether the item is selected or not.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set 
            {
                // Unlike FirstItem, this setter raises PropertyChanged on every assignment, even
                // when the value is unchanged.
                _isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        /// <summary>
        /// Whether it's the first item or not.
        /// </summary>
        public bool FirstItem
        {
            get => _firstItem;
            set => SetProperty(ref _firstItem, value);
        }

        /// <summary>
        /// On select command.
        /// </summary>
        public IMvxCommand Command
        {
            get => _command;
            private set => _command = value;
        }

        /// <summary>
        /// On list element click command.
        /// </summary>
        public IMvxCommand ClickCommand
        {
            get => _clickCommand;
            private set => _clickCommand = value;
        }

        private void ExecuteOnClick()
        {
            // If Command is null, a click does nothing.
            Command?.Execute(this);
        }
    }
}
