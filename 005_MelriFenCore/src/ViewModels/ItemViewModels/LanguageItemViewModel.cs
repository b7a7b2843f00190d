/*
 * Represents one language row in a selectable list. It wraps a culture and a select command shared
 * by all rows, and derives the display name, flag icon and selected state from that culture. Each
 * instance subscribes to LanguageChangedMessage so that bound views re-read IsSelected after the
 * app language changes.
 */
using System;
using System.Globalization;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.ItemViewModels
{
    public class LanguageItemViewModel : MvxNotifyPropertyChanged
    {
        private bool _firstItem;
        private CultureInfo _culture;
        private IMvxAsyncCommand _command;

        public LanguageItemViewModel(CultureInfo culture, IMvxAsyncCommand command)
        {
            Culture = culture;
            Command = command;
            // The subscription starts at construction, and the strong reference means the
            // messenger keeps the handler alive instead of relying on a weak delegate.
            Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<LanguageChangedMessage>(OnLanguageChangedMessage, MvxReference.Strong);
        }

        /// <summary>
        /// Culture.
        /// </summary>
        public CultureInfo Culture
        {
            get => _culture;
            private set => _culture = value;
        }

        /// <summary>
        /// On select command.
        /// </summary>
        public IMvxAsyncCommand Command
        {
            get => _command;
            private set => _command = value;
        }

        /// <summary>
        /// Whether the item is selected or not.
        /// </summary>
        public bool IsSelected => Culture.TwoLetterISOLanguageName == LanguageExtensions.GetMyCulture().TwoLetterISOLanguageName;

        /// <summary>
        /// Display name.
        /// </summary>
        public string DisplayName => Culture.Parent.NativeName.FirstLetterToUpper();

        /// <summary>
        /// Name of the icon.
        /// </summary>
        public string IconName => Culture.GetFlagIconForISOLanguageName();

        /// <summary>
        /// Whether it's the first item or not.
        /// </summary>
        public bool FirstItem
        {
            get => _firstItem;
            // SetProperty raises PropertyChanged only when the value actually changes.
            set => SetProperty(ref _firstItem, value);
        }
        
        #region MessageHandling 
        /// <summary>
        /// IsSelected is computed and has no setter, so this handler is the only place that
        /// notifies about it. Only two-letter codes are compared: with a current culture of en,
        /// both en-US and en-GB rows count as selected.
        /// </summary>
        private void OnLanguageChangedMessage(LanguageChangedMessage obj)
        {
            RaisePropertyChanged(() => IsSelected);
        }
        #endregion
    }
}
