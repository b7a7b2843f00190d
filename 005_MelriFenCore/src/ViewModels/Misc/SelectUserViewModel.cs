/*
 * Turns the accounts passed in on navigation into a list of rows, each with a command that signs
 * in using that account's e-mail. Prepare fills MyData once. SelectAccount shares the single
 * IsLoading flag across all rows, so only one sign-in runs at a time. On success the stack is
 * closed down to its root and the marketing preferences screen opens. On failure a notification
 * shows and this screen stays.
 */
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.MyProfile;

namespace MelriFen.Core.ViewModels.Misc;

/// <summary>
/// After sign-in by phone, when the number has several accounts (personal and business): the
/// user picks one, is signed in to it and goes on to the marketing preferences as with a single
/// account.
/// </summary>
public class SelectUserViewModel : BaseViewModel<AccountInfoDto[]>
{
    private bool _isLoading;

    public SelectUserViewModel()
    {
        MyData = new MvxObservableCollection<SelectUserItemViewModel>();
    }

    public string Title => "SelectUserViewModel.Title".GetTranslated();

    public MvxObservableCollection<SelectUserItemViewModel> MyData { get; }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value);
    }

    public override void Prepare(AccountInfoDto[] parameter)
    {
        // OrderBy on a bool puts false before true, so personal accounts come first. OrderBy is
        // stable, so accounts of the same kind keep their incoming order. A null parameter gives
        // an empty list and no rows.
        var accounts = (parameter ?? System.Array.Empty<AccountInfoDto>()).OrderBy(a => a.IsCompany).ToList();
        foreach (var account in accounts)
        {
            var name = account.IsCompany
                ? account.CompanyName ?? "SwitchUserViewModel.Business".GetTranslated()
                : "SwitchUserViewModel.Personal".GetTranslated();
            // Each foreach iteration has its own account variable, so every row's command signs in
            // with its own account and not the last one.
            MyData.Add(new SelectUserItemViewModel(name, account.Email, new MvxAsyncCommand(() => SelectAccount(account))));
        }

        if (MyData.Count > 0)
        {
            // Only the final row is flagged. With no accounts, nothing is flagged.
            MyData.Last().IsLast = true;
        }
    }

    private async Task SelectAccount(AccountInfoDto account)
    {
        // A tap on any row while a sign-in is running is ignored. The flag is cleared in finally,
        // so a failure or an exception does not leave every row unusable.
        if (IsLoading)
        {
            return;
        }

        IsLoading = true;
        try
        {
            var loginResponse = await CommonService.AuthorizeService.LoginAsync(account.Email, false);
            if (!loginResponse.Success)
            {
                if (loginResponse.FailedToSend)
                {
                    await CommonService.NotificationService.UnknownErrorAsync();
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(loginResponse);
                }

                return;
            }

            CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
            await BackCommandBehaviour();
            await Navigation.Navigate<MarketingPreferencesViewModel, MarketingPreferencesViewModel.NavParameter>(
                new MarketingPreferencesViewModel.NavParameter(true, false));
        }
        finally
        {
            IsLoading = false;
        }
    }
}
