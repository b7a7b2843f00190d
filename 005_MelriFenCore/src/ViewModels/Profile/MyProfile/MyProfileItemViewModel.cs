/*
 * Backs one row of the profile screen: a main text with an optional title, a placeholder shown
 * while the text is empty, and an optional section header. Setters raise the derived properties
 * that depend on them, because those are computed on read and have no backing fields.
 */
using MelriFen.Core.Extensions;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Profile.MyProfile
{
    public class MyProfileItemViewModel : MvxViewModel
    {
        private string _title;
        private string _mainText;
        private string _placeholder;
        private bool _attentionBadgeVisible;
        private bool _isFirstInSection;
        private string _mainTextColorOverride;
        private bool _arrowVisible;

        /// <summary>
        /// The constructor sets the text colour before MainText, because the MainText setter raises
        /// a change for the colour as well.
        /// </summary>
        public MyProfileItemViewModel(string mainText, MyProfileItemTypeEnum type, IMvxCommand itemCommand = null,
            bool arrowVisible = true, string mainTextColorOverride = "#0A0A0A")
        {
            MainTextColorOverride = mainTextColorOverride;
            MainText = mainText;
            Type = type;
            ItemCommand = itemCommand;
            ArrowVisible = arrowVisible;
        }

        public string MainText
        {
            get => _mainText;
            set
            {
                // The placeholder, its visibility and the section name are all computed from this
                // value or read alongside it, so each is re-raised here.
                SetProperty(ref _mainText, value);
                RaisePropertyChanged(nameof(Placeholder));
                RaisePropertyChanged(nameof(IsPlaceholderVisible));
                RaisePropertyChanged(nameof(SectionName));
                RaisePropertyChanged(nameof(MainTextColorOverride));
            }
        }

        public MyProfileItemTypeEnum Type { get; private set; }

        public IMvxCommand ItemCommand { get; set; }

        public string MainTextColorOverride
        {
            get => _mainTextColorOverride;
            set => SetProperty(ref _mainTextColorOverride, value);
        }

        public bool ArrowVisible
        {
            get => _arrowVisible;
            set => SetProperty(ref _arrowVisible, value);
        }

        public string Title
        {
            get => _title;
            set
            {
                SetProperty(ref _title, value);
                RaisePropertyChanged(nameof(IsTitleVisible));
                RaisePropertyChanged(nameof(SectionName));
            }
        }

        public string Placeholder
        {
            // Returns the stored placeholder only while the main text is null or empty; once text
            // is set the placeholder reads as empty even though it is still stored.
            get => string.IsNullOrEmpty(_mainText) ? _placeholder : string.Empty;
            set => SetProperty(ref _placeholder, value);
        }

        public bool AttentionBadgeVisible
        {
            get => _attentionBadgeVisible;
            set => SetProperty(ref _attentionBadgeVisible, value);
        }

        /// <summary>
        /// Only Security rows get a header, the upper-cased translation of
        /// "MyProfileItemType.Security"; every other type gives an empty string.
        /// </summary>
        public string SectionName => Type == MyProfileItemTypeEnum.Security
            ? $"MyProfileItemType.{Type}".GetTranslated().ToUpper()
            : string.Empty;

        public bool IsFirstInSection
        {
            get => _isFirstInSection;
            set
            {
                SetProperty(ref _isFirstInSection, value);
                RaisePropertyChanged(nameof(IsSectionVisible));
            }
        }

        public bool IsTitleVisible => !string.IsNullOrEmpty(Title);

        public bool IsPlaceholderVisible => string.IsNullOrEmpty(MainText);

        /// <summary>
        /// A header shows only on the first row of a section whose type is not None.
        /// </summary>
        public bool IsSectionVisible => IsFirstInSection && (Type is not MyProfileItemTypeEnum.None);
    }
}
