/*
 * A bindable row for a user profile whose display values are read from the wrapped UserDto each
 * time. Selection is masked in edit mode: IsSelected reads false while edit mode is on but keeps
 * its stored value, so toggling IsEditModeOn also notifies IsSelected.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;

namespace MelriFen.Core.ViewModels.ItemViewModels;

public class UserItemViewModel : MvxNotifyPropertyChanged
{
    private bool _isSelected;

    private bool _isEditModeOn;

    public UserItemViewModel(UserDto user)
    {
        User = user;
    }

    public UserDto User { get; private set; }

    /// <summary>
    /// Upper-cased for display; a null name stays null.
    /// </summary>
    public string Name => User.Name?.ToUpper();

    public string CompanyName => User.CompanyName;

    public bool IsCompany => User.IsCompany;

    public string ProfileTypeText => IsCompany ? CompanyName : LanguageExtensions.GetTranslated("ProfileViewModel.PersonalProfile");

    /// <summary>
    /// Falls back to "user" when the helper returns null.
    /// </summary>
    public string ProfilePhotoPath => PhotoHelper.GetProfilePhotoPath(User.Username) ?? "user";

    public bool IsSelected
    {
        // Keeps the stored selection, so leaving edit mode shows it again.
        get => _isSelected && !_isEditModeOn;
        set
        {
            _isSelected = value;

            RaisePropertyChanged(nameof(IsSelected));
        }
    }

    public bool IsEditModeOn
    {
        get => _isEditModeOn;

        set
        {
            _isEditModeOn = value;

            RaisePropertyChanged(nameof(IsEditModeOn));
            // Raised because IsSelected depends on edit mode, so its reading changes even though
            // its field does not.
            RaisePropertyChanged(nameof(IsSelected));
        }
    }
}
