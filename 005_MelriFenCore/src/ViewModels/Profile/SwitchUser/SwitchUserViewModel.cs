/*
 * A screen that lists the accounts the signed-in user can switch between, plus a final logout row.
 * Prepare starts loading without awaiting it. While loading, three fading placeholder rows show.
 * On a successful, non-empty response they are replaced by one row per account, then the logout
 * row. Tapping an account logs in as that email, returns to the map tab, disconnects the web
 * socket and opens the passcode view. Logout asks for confirmation first. Both handlers count
 * running item commands to refuse a tap while another command is still in progress.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Utils;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Profile.SwitchUser
{
    public class SwitchUserViewModel : BaseViewModel
    {
        /// <summary>
        /// These are translation keys that are resolved through GetTranslated when used, not shown
        /// text.
        /// </summary>
        private const string LogoutLabel = "SwitchUserViewModel.Logout";
        private const string NotificationLabel = "SwitchUserViewModel.LogoutConfirm";
        private const string CancelLabel = "NotificationsCancel";
        private const string BusinessLabel = "SwitchUserViewModel.Business";
        private const string PersonalLabel = "SwitchUserViewModel.Personal";

        private readonly IUserService _userService;
        private readonly IPasscodeService _passcodeService;
        private bool _isLoading;
        private MvxObservableCollection<SwitchUserItemViewModel> _myData;

        public SwitchUserViewModel(IUserService userService, IPasscodeService passcodeService)
        {
            _userService = userService;
            _passcodeService = passcodeService;
            MyData = new MvxObservableCollection<SwitchUserItemViewModel>();
        }

        /// <summary>
        /// The setter raises no change notification. Bindings depend on the collection's own add
        /// and clear notifications, which is why the constructor creates it once and the code fills
        /// it in place.
        /// </summary>
        public MvxObservableCollection<SwitchUserItemViewModel> MyData
        {
            get => _myData;
            set => _myData = value;
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value, nameof(IsLoading));
        }

        public override void Prepare()
        {
            base.Prepare();

            // The returned task is not awaited. Failures inside the try are reported there, but
            // the placeholder rows and IsLoading = true are set before it.
            GetAccountInfo();
        }

        private async Task GetAccountInfo()
        {
            IsLoading = true;

            MyData.Add(new SwitchUserItemViewModel { IsPlaceholder = true });
            MyData.Add(new SwitchUserItemViewModel { IsPlaceholder = true, PlaceholderAlpha = 0.5f });
            MyData.Add(new SwitchUserItemViewModel { IsPlaceholder = true, PlaceholderAlpha = 0.3f, IsLast = true });

            try
            {
                var response = await _userService.GetAccountInfo();
                // On a failed response, or a null or empty result, the method returns without
                // clearing. The placeholders remain and IsLoading stays true.
                if (!response.Success)
                {
                    await CommonService.NotificationService.ErrorAsync(response.Message);
                    return;
                }

                if (response.Result != null && response.Result.Count() != 0)
                {
                    IsLoading = false;
                    MyData.Clear();

                    // Sorting on the bool puts false first, so personal accounts come before
                    // company ones. Each call appends its own row to MyData.
                    response.Result
                        .OrderBy(e => e.IsCompany)
                        .ToList()
                        .ForEach(e => SwitchUserAccountCommand(e));

                    MyData.Add(new SwitchUserItemViewModel
                    {
                        IsLogout = true,
                        LogoutText = LogoutLabel.GetTranslated(),
                        ItemCommand = new AsyncCommand(LogoutCommandBehaviour),
                        IsLast = true
                    });
                }
            }
            catch (Exception e)
            {
                await CommonService.NotificationService.UnknownErrorAsync();
                Logger.Error(e, L.Message.UnknownErrorTitle, L.Message.UnknownErrorSubTitle);
            }
        }

        public async Task LogoutCommandBehaviour()
        {
            // The logout command itself is already running, so a count above one means another
            // row's command is also in progress.
            if (MyData.Count(e => e.ItemCommand.IsCommandRunning) > 1)
                return;

            var command = new MvxAsyncCommand(LogoutUser);
            // LogoutUser is passed as the dialog's command, so logging out only happens through
            // the dialog.
            await CommonService.NotificationService.DialogAsync(string.Empty, LogoutLabel.GetTranslated(), command,
                NotificationLabel.GetTranslated(),
                NotificationLabel.GetTranslated(), CancelLabel.GetTranslated());
        }

        private void SwitchUserAccountCommand(AccountInfoDto accountInfo)
        {
            // The local function captures accountInfo, so each row's command logs in to its own
            // account.
            var command = new AsyncCommand(SwitchUserCommandBehaviour);

            var data = new SwitchUserItemViewModel
            {
                Name = accountInfo.IsCompany ? BusinessLabel.GetTranslated() : PersonalLabel.GetTranslated(),
                Email = accountInfo.Email,
                IsSelected = CommonService.AuthorizeService.CurrentUser?.Username == accountInfo.Email,
                ItemCommand = command
            };

            MyData.Add(data);

            async Task SwitchUserCommandBehaviour()
            {
                // The check and the loops work on a snapshot list of the rows.
                var myData = MyData.ToList();
                // The tap is ignored if this is already the current account, or if another command
                // besides this one is running. Null commands are skipped in the count.
                if (CommonService.AuthorizeService.CurrentUser?.Username ==
                    accountInfo.Email || myData.Count(e => e.ItemCommand != null
                       && e.ItemCommand.IsCommandRunning) > 1)
                    return;

                myData.ForEach(e =>
                {
                    e.IsSelected = false;
                    // Every row is cleared of selection, and only the tapped account shows its
                    // loading state during the login call.
                    e.IsLoading = e.Email == accountInfo.Email;
                });

                var loginResponse = await CommonService.AuthorizeService.LoginAsync(accountInfo.Email, false);
                // Selection is recomputed from whatever CurrentUser is after the attempt, and all
                // loading indicators are reset.
                myData.ForEach(UnSelectSwitchUserAccount);

                if (loginResponse.Success)
                {
                    EventTracker.AccountSwitched();
                    // The steps run in order: switch to the map tab, wait 300 ms, navigate back,
                    // disconnect the socket, then open the passcode view.
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Map);
                    await Task.Delay(300);
                    await base.BackCommandBehaviour();

                    await Mvx.IoCProvider.Resolve<IWebSocketClient>().Disconnect();
                    _passcodeService.OpenPasscodeView(true);
                }
                else if (loginResponse.FailedToSend)
                {
                    await CommonService.NotificationService.UnknownErrorAsync();
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(loginResponse.Message);
                }

                // This holds the command open for another 500 ms before it completes, on every
                // outcome.
                await Task.Delay(500);
            }
        }

        private void UnSelectSwitchUserAccount(SwitchUserItemViewModel data)
        {
            data.IsLoading = false;
            // A row is selected exactly when its email equals the current user's username. With no
            // current user, every row ends up unselected.
            data.IsSelected = CommonService.AuthorizeService.CurrentUser?.Username == data.Email;
        }

        private async Task LogoutUser()
        {
            // Navigation runs first, with the map tab, a 100 ms pause and going back. The
            // sign-out, removal of stored passcode data and event tracking follow.
            MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Map);
            await Task.Delay(100);
            await BackCommandBehaviour();
            await CommonService.AuthorizeService.LogoutAsync();

            _passcodeService.RemovePasscodeData();
            EventTracker.LoggedOut();
        }
    }
}
