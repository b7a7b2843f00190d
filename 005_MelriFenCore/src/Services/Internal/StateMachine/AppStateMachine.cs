/*
 * Drives the app lifecycle through a Stateless machine. ColdStart moves to Foreground on Start,
 * Foreground and Background swap on Sleep and Resume, and each entry runs a hook. Start runs the
 * one-time startup, which either shows a blocking information screen when settings fail, or
 * initializes services in a fixed order and then sets _startFinished. The background and
 * foreground hooks pause or resume those services and raise StateChanged, but do nothing until
 * startup has finished.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CreditCards;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Services.Business.Cookies;
using MelriFen.Core.Services.Business.Radar;
using MelriFen.Core.Services.Business.Toast;
using MelriFen.Core.Services.Business.UserError;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Services.Internal.PushNotifications;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.Profile;
using MelriFen.Core.ViewModels.Reservation;
using MvvmCross;
using Stateless;

namespace MelriFen.Core.Services.Internal.StateMachine
{
	public class AppStateMachine : IAppStateMachine
	{
		private StateMachine<AppState, AppTrigger> _stateMachine;
		
		private bool _startFinished;

		public event EventHandler<AppState> StateChanged;
		
		public AppState CurrentState => _stateMachine.State;

		public AppStateMachine()
		{
			// Trace: Start gives ColdStart to Foreground and runs OnStart. Sleep gives Background
			// and runs OnBackgroundEntry. A second Sleep is ignored. Resume returns to Foreground
			// and runs OnForegroundEntry.
			_stateMachine = new StateMachine<AppState, AppTrigger>(AppState.ColdStart);
			ConfigureStates();
			_stateMachine.OnTransitioned((StateMachine<AppState, AppTrigger>.Transition t) => Logger.Info($"AppStateMachine: {t.Source} -> {t.Destination} via {t.Trigger}({string.Join(", ", t.Parameters)})"));
			// FireAsync is not awaited, so the constructor returns while OnStart may still be
			// running.
			_stateMachine.FireAsync(AppTrigger.Start);
		}

		public void TriggerState(AppTrigger trigger)
		{
			// The returned task is not awaited. A trigger that the current state neither permits
			// nor ignores, such as Start in Foreground, fails with InvalidOperationException under
			// Stateless defaults.
			_stateMachine.FireAsync(trigger);
		}
		
		private void ConfigureStates()
		{
			_stateMachine.Configure(AppState.ColdStart).Permit(AppTrigger.Start, AppState.Foreground);
			_stateMachine.Configure(AppState.Foreground).OnEntryFromAsync(AppTrigger.Start, async () =>
			{
				await OnStart();
			}).OnEntryFromAsync(AppTrigger.Resume, async () =>
			{
				await OnForegroundEntry();
			}).Ignore(AppTrigger.Resume)
				.Permit(AppTrigger.Sleep, AppState.Background);
			_stateMachine.Configure(AppState.Background).OnEntryAsync(async () =>
			{
				await OnBackgroundEntry();
			}).Ignore(AppTrigger.Sleep)
				.Permit(AppTrigger.Resume, AppState.Foreground);
		}
		
		private async Task OnStart()
		{
			var appSettings = await Mvx.IoCProvider.Resolve<IAppSettingsService>().InitializeAsync();

			// Checks run in order: a required upgrade wins over a failed send, which wins over any
			// other unsuccessful result. All three branches end startup without setting
			// _startFinished, so later Sleep and Resume hooks return early.
			if (appSettings.IsUpgradeRequired)
			{

				await Task.Delay(500);
				var navigationParameter = new InformationViewModel.NavParameter(
					"AppStateMachine.UpdateTitle".GetTranslated(),
					"AppStateMachine.UpdateDescription".GetTranslated(),
				
					async () =>
					{
						await AppOpener.OpenAppStore();

						return false;
					},
					App.RuntimePlatform == RuntimePlatform.iOS ? "AppStateMachine.UpdateActionIOS".GetTranslated() : "AppStateMachine.UpdateActionAndroid".GetTranslated(),
					identifier: "information_view_forced_upgrade"
				);
				MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>()?.Navigate<InformationViewModel, InformationViewModel.NavParameter>(navigationParameter);
			}
			else if (appSettings.FailedToSend)
			{
				await Task.Delay(500);

				var navigationParameter = new InformationViewModel.NavParameter(
					"AppStateMachine.NoInternetTitle".GetTranslated(),
					"AppStateMachine.NoInternetDescription".GetTranslated(),
					identifier: "information_view_timeout"
				);
				MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>()?.Navigate<InformationViewModel, InformationViewModel.NavParameter>(navigationParameter);
			}
			else if (!appSettings.Success)
			{
				await Task.Delay(500);

				var navigationParameter = new InformationViewModel.NavParameter(
					"AppStateMachine.ErrorTitle".GetTranslated(),
					!string.IsNullOrEmpty(appSettings.Message) ? appSettings.Message : "AppStateMachine.ErrorDescriptionWhenNoErrorMessage".GetTranslated(),
					identifier: "information_view_server_error"
				);
				MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>()?.Navigate<InformationViewModel, InformationViewModel.NavParameter>(navigationParameter);
			}
			else
			{
				await MvvmCross.Mvx.IoCProvider.Resolve<IAuthorizeService>().InitializeAsync();

				var timerService = Mvx.IoCProvider.Resolve<ITimerService>();
				timerService.Start();

				Mvx.IoCProvider.Resolve<ICustomerSupportProvider>().Initialize();
			
				// Polls every 10 ms, with no timeout, until the map view model exists and reports
				// that it is initialized; the services below are set up only after that.
				while (MapViewModel.Instance == null || !MapViewModel.Instance.IsInitialized)
				{
					await Task.Delay(10);
				}

				Mvx.IoCProvider.Resolve<IToastService>().Initialize();
				Mvx.IoCProvider.Resolve<IZoneService>().Initialize();
				Mvx.IoCProvider.Resolve<IZoneInspector>().Initialize();
				Mvx.IoCProvider.Resolve<IAssetService>().Initialize();
				Mvx.IoCProvider.Resolve<ICookiesService>().Initialize();
				// Passcode initialization is awaited, so the error, news, profile and later
				// services start only after it completes; the web socket connection below is
				// awaited the same way.
				await Mvx.IoCProvider.Resolve<IPasscodeService>().InitializeAsync();
				Mvx.IoCProvider.Resolve<IUserErrorService>().Initialize();
				Mvx.IoCProvider.Resolve<INewsService>().Initialize();
				Mvx.IoCProvider.Resolve<IUserProfileService>().Initialize();
				Mvx.IoCProvider.Resolve<ICreditCardService>().Initialize();
				Mvx.IoCProvider.Resolve<IPushNotificationService>().Initialize();
				Mvx.IoCProvider.Resolve<IRadarService>().Initialize();
				await Mvx.IoCProvider.Resolve<IWebSocketClient>().Connect();
				Mvx.IoCProvider.Resolve<IReservationService>().Initialize();

				// _startFinished is set last, so a Sleep or Resume during this sequence skips its
				// hook.
				timerService.ResetAfterAppStartFinished();
				
				_startFinished = true;

			}
		}

		private async Task OnBackgroundEntry()
		{
			if (!_startFinished)
			{
				return;
			}

			// StateChanged is raised before the services are paused here. On resume it is raised
			// only after the authorization, asset, passcode and map hooks.
			StateChanged?.Invoke(this, CurrentState);
			Mvx.IoCProvider.Resolve<ITimerService>().Pause();
			Mvx.IoCProvider.Resolve<INewsService>().OnAppSleep();
			Mvx.IoCProvider.Resolve<IAuthorizeService>().OnAppSleep();
			Mvx.IoCProvider.Resolve<IPasscodeService>().OnAppSleep();
			await Mvx.IoCProvider.Resolve<IWebSocketClient>().Disconnect();
			MapViewModel.Instance?.OnAppSleep();
			ReservationMapViewModel.Instance?.OnAppSleep();

			await Task.FromResult(true);
		}

		private async Task OnForegroundEntry()
		{
			if (!_startFinished)
			{
				return;
			}

			// Authorization resume is awaited first, before the other services and map view models
			// are told to resume.
			await Mvx.IoCProvider.Resolve<IAuthorizeService>().OnAppResume();
			Mvx.IoCProvider.Resolve<IAssetService>().OnAppResume();
			Mvx.IoCProvider.Resolve<IPasscodeService>().OnAppResume();
			MapViewModel.Instance.OnAppResume();
			ReservationMapViewModel.Instance.OnAppResume();
			StateChanged?.Invoke(this, CurrentState);
			Mvx.IoCProvider.Resolve<IZoneInspector>().OnAppResume();
			Mvx.IoCProvider.Resolve<ITimerService>().Start();
		}
		
		
	}
}
