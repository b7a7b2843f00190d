/*
 * Describes one row of the account switcher: a company or personal account, the entry for creating
 * a personal account, a logout row or a faded placeholder. The title and icon come from ItemType
 * unless Name or CustomIcon was given at init, and the profile photo path follows Email. The row's
 * action is whatever AsyncCommand the owner puts in ItemCommand.
 */
using MelriFen.Core.Mvvm;
using MvvmCross.ViewModels;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;

namespace MelriFen.Core.ViewModels.Profile.SwitchUser
{
    public class SwitchUserItemViewModel : MvxViewModel
    {
        private bool _isSelected;
        
        private SwitchUserItemType _itemType;
        
        private string _name;

        /// <summary>
        /// A name given at init replaces the one made from the item type.
        /// </summary>
        public string Name
        {
            // The fallback title is recomputed on every read from the current ItemType and
            // CompanyName. No change is raised for Name when either of those changes.
            get => _name ?? GetTitle();
            init => _name = value;
        }

        /// <summary>
        /// Loading rows of the account list: shown faded (PlaceholderAlpha) until the accounts
        /// arrive.
        /// </summary>
        public bool IsPlaceholder { get; init; }

        public float PlaceholderAlpha { get; init; } = 1f;

        public bool IsLast { get; init; }

        public bool IsLogout { get; init; }

        public string LogoutText { get; init; }
        
        public string CustomIcon { get; init; }
        
        public string CompanyName { get; init; }
        
        public bool ForceShowChevronForNonCreate { get; init; }

        /// <summary>
        /// Translated once when the item is built; a value given at init replaces it.
        /// </summary>
        public string TitleForCreate { get; init; } = "SwitchUserPopoverItemViewModel.CreatePersonal".GetTranslated();

        private string _email = string.Empty;
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                SetProperty(ref _email, value);
                // ProfilePhotoPath is derived from Email, so bound views are told it changed too.
                // This is raised even when SetProperty found the value unchanged.
                RaisePropertyChanged(nameof(ProfilePhotoPath));
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        public SwitchUserItemType ItemType
        {
            get => _itemType;
            set => SetProperty(ref _itemType, value);
        }
        
        private bool _isLoading;
        
        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }
        
        public string ProfilePhotoPath =>
            PhotoHelper.GetProfilePhotoPath(Email);
        
        /// <summary>
        /// CustomIcon wins when it is set; otherwise the icon comes from ItemType.
        /// </summary>
        public string AccountIcon => CustomIcon ?? GetIcon();
            
        public AsyncCommand ItemCommand { get; set; }

        /// <summary>
        /// Create and any unlisted type share the gray personal icon.
        /// </summary>
        private string GetIcon()
        {
            switch (ItemType)
            {
                case SwitchUserItemType.Company:
                    return "ico_company_account";
                case SwitchUserItemType.Personal:
                    return "ico_personal_account";
                case SwitchUserItemType.Create:
                    return "ico_personal_gray";
                default:
                    return "ico_personal_gray";
            }
        }

        private string GetTitle()
        {
            switch (ItemType)
            {
                case SwitchUserItemType.Company:
                    // A null or empty CompanyName falls back to the generic company title, so ""
                    // gives the CompanyProfileTitle translation.
                    if(!string.IsNullOrEmpty(CompanyName))
                        return CompanyName;
                    return "CompanyProfileTitle".GetTranslated();
                
                case SwitchUserItemType.Personal:
                    return "PersonalProfileTitle".GetTranslated();
                case SwitchUserItemType.Create:
                    return "SwitchUserPopoverItemViewModel.CreatePersonal".GetTranslated();
                // Unlisted types read as a personal profile.
                default:
                    return "PersonalProfileTitle".GetTranslated();
            }
        }
    }
}
