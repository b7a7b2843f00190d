/*
 * Holds one selectable user's name and email for binding, plus an optional command given at
 * construction; the profile photo path is derived from the email.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MelriFen.Core.Utils;

namespace MelriFen.Core.ViewModels.Misc;

public class SelectUserItemViewModel : MvxViewModel
{
    private string? _name;
    private string? _email;
    private bool _isLast;

    public SelectUserItemViewModel(string name, string email, IMvxCommand? itemCommand = null)
    {
        _name = name;
        _email = email;
        ItemCommand = itemCommand;
    }

    public string? Name
    {
        get { return _name; }
        set { SetProperty(ref _name, value); }
    }

    public string? Email
    {
        get { return _email; }
        set
        {
            SetProperty(ref _email, value);
            // ProfilePhotoPath has no setter and is computed from Email, so bindings refresh it
            // only through this explicit notification.
            RaisePropertyChanged(() => ProfilePhotoPath);
        }
    }

    public bool IsLast
    {
        get { return _isLast; }
        set
        {
            SetProperty(ref _isLast, value);
        }
    }

    public string ProfilePhotoPath
    {
        // Uses "user" whenever the helper returns null.
        get { return PhotoHelper.GetProfilePhotoPath(Email) ?? "user"; }
    }

    public IMvxCommand? ItemCommand { get; private set; }
}
