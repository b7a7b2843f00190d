/*
 * Shows a popover that lists the accounts from the user service and lets the user switch the
 * signed-in account by tapping one. ShowSwitchUserPopover opens the popover in a progress state,
 * fills MyData through PopulateData, and then moves it to the alert state. Each account item
 * carries a command that logs in with that account's email and refreshes every item's selection.
 * On success it also disconnects the web socket, shows the map tab and opens the passcode view. A
 * create item may be appended after the accounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Enum;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Popover;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Profile.SwitchUser
{
	public class SwitchUserPopoverViewModel : BaseStatefulPopoverViewModel
	{
		private readonly IPopoverService _popoverService;
		private readonly IUserService _userService;
		private readonly IPasscodeService _passcodeService;
		private bool _isLoading;

		public SwitchUserPopoverViewModel(
			IPopoverService popoverService,
			IUserService userService,
			IPasscodeService passcodeService)
		{
			_popoverService = popoverService;
			_userService = userService;
			_passcodeService = passcodeService;

			MyData = new List<SwitchUserItemViewModel>();

			CloseCommand = new MvxCommand(CloseCommandBehavior);
		}

		public IMvxCommand CloseCommand { get; }

		public async Task ShowSwitchUserPopover()
		{
			_popoverService.ShowSwitchAccountPopover(this);
			State = PopoverState.Progress;
			
			// The state moves to Alert after loading even when PopulateData returned early or
			// caught an error.
			await PopulateData();
			
			State = PopoverState.Alert;
		}

		public List<SwitchUserItemViewModel> MyData { get; set; }

		public bool IsLoading
		{
			get => _isLoading;
			set => SetProperty(ref _isLoading, value);
		}

		private async Task PopulateData()
		{
			IsLoading = true;

			try
			{
				var response = await _userService.GetAccountInfo();

				if (!response.Success)
				{
					await CommonService.NotificationService.ErrorAsync(response);
					return;
				}
				
				if (response.Result == null || !response.Result.Any())
				{
					return;
				}

				IsLoading = false;
				
				MyData.Clear();

				// Ordering by the boolean puts false first, so personal accounts come before
				// company ones.
				response.Result.OrderBy(u => u.IsCompany).ToList().ForEach(account =>
				{
					var command = new AsyncCommand(
						async () =>
						{
							// This works on a snapshot of the list so the loops below don't walk
							// MyData while it is being changed.
							var models = MyData.ToList();
							
							// The tap is ignored if the account is already the current user, or if
							// more than one item command reports that it is running.
							if (CommonService.AuthorizeService.CurrentUser?.Username == account.Email || 
							    models.Count(a => a.ItemCommand != null && a.ItemCommand.IsCommandRunning) > 1)
							{
								return;
							}

							models.ForEach(a =>
							{
								a.IsSelected = false;
								// Only the tapped account shows a spinner while the login is in
								// progress.
								a.IsLoading = a.Email == account.Email;
							});

							var loginResponse = await CommonService.AuthorizeService
								.LoginAsync(account.Email, cleanNonDigits: false);

							models.ForEach(a =>
							{
								a.IsLoading = false;
								// Selection is taken from whoever is current after the login, so
								// on failure the previous user stays selected.
								a.IsSelected = CommonService.AuthorizeService.CurrentUser?.Username == a.Email;
							});
							
							if (loginResponse.Success)
							{
								await Mvx.IoCProvider.Resolve<IWebSocketClient>().Disconnect();
								EventTracker.AccountSwitched();
								MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Map);
								// The passcode view opens 300 ms after the map tab is requested.
								await Task.Delay(300);
								_passcodeService.OpenPasscodeView(needCreate: false);
							}
							else
							{
								await CommonService.NotificationService.ErrorAsync(loginResponse);
							}

							// The command waits another 500 ms before it finishes, on both success
							// and failure.
							await Task.Delay(500);
						});

					var item = new SwitchUserItemViewModel
					{
						Email = account.Email ?? string.Empty,
						CompanyName = account.CompanyName,
						IsSelected = CommonService.AuthorizeService.CurrentUser?.Username == account.Email,
						ItemType = account.IsCompany ? SwitchUserItemType.Company : SwitchUserItemType.Personal,
						ItemCommand = command
					};

					MyData.Add(item);
				});

				// Runs after all accounts are added, so the create item, if added, is always last.
				AddCreate();

				// MyData is changed in place rather than replaced, so the change is raised
				// explicitly.
				await RaisePropertyChanged(nameof(MyData));
			}
			catch (Exception e)
			{
				await CommonService.NotificationService.UnknownErrorAsync();
				Logger.Error(e);
			}
		}

		/// <summary>
		/// No create item is added when a personal account is selected, or when a company is
		/// selected and a personal account exists. For example, with [personal, company] and the
		/// company selected, nothing is added. With only a selected company, the create item is
		/// added.
		/// </summary>
		private void AddCreate()
		{
			// Find returns null when no item is selected, and the company check is then false.
			if ((MyData.Find(x => x.IsSelected)?.ItemType == SwitchUserItemType.Company &&
			     MyData.Find(x => x.ItemType == SwitchUserItemType.Personal) != null) ||
			    MyData.Any(x => x.IsSelected && x.ItemType == SwitchUserItemType.Personal))
			{
				return;
			}

			var command = new AsyncCommand(async () =>
			{
				await Navigation.Navigate<CreatePersonalUserAgreementsViewModel>();
			});
			
			MyData.Add(new SwitchUserItemViewModel
			{
				ItemType = SwitchUserItemType.Create,
				ItemCommand = command
			});
		}

		/// <summary>
		/// This hides the base method so that CloseCommand, built in the constructor, binds to it,
		/// and it simply forwards to the base behaviour.
		/// </summary>
		private new void CloseCommandBehavior()
		{
			base.CloseCommandBehavior();
		}
	}
}
