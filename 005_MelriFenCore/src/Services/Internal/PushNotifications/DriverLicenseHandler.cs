/*
 * Reacts to driver licence accepted or failed pushes and returns false for other types. Handle may
 * park a push until a passcode-completed message arrives and then replay it. When the push is
 * processed, either on that replay or because no wait is needed, it asks the profile service to
 * refresh. Then, only when the last reported view is None, it shows a success popover or, for a
 * failure, navigates or offers navigation. The open view is learned from
 * ViewTypePushHandlerMessage broadcasts, and the shared cold-start flag is read here and cleared
 * after the popover path runs.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Profile.DriverLicense;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross;

namespace MelriFen.Core.Services.Internal.PushNotifications;

public class DriverLicenseHandler : IPushNotificationHandler
{
	private readonly IAuthorizeService _authorizeService;
	private readonly IPasscodeOverlayService _passcodeOverlayService;
	private readonly IMvxMessenger _mvxMessenger;
	private readonly IMvxNavigationService _navigationService;
	private readonly INotificationService _notificationService;
	private MvxSubscriptionToken _passcodeSubToken;
	/// <summary>
	/// Last view reported through ViewTypePushHandlerMessage; it holds the enum's default until the
	/// first such message arrives.
	/// </summary>
	private ViewTypeOpened _currentActiveView;
	

	public DriverLicenseHandler(IAuthorizeService authorizeService, IPasscodeOverlayService passcodeOverlayService, IMvxMessenger mvxMessenger, IMvxNavigationService navigationService, INotificationService notificationService)
	{
		_authorizeService = authorizeService;
		_passcodeOverlayService = passcodeOverlayService;
		_mvxMessenger = mvxMessenger;
		_navigationService = navigationService;
		_notificationService = notificationService;
		_mvxMessenger.Subscribe<ViewTypePushHandlerMessage>(OnDriversLicensePushHandlerMessage, MvxReference.Strong);
	}

	private void OnDriversLicensePushHandlerMessage(ViewTypePushHandlerMessage obj)
	{
		_currentActiveView = (ViewTypeOpened)obj.Parameter;
	}

	public async Task<bool> Handle(PushNotificationReceivedMessage message)
	{
		if (message.PushType != PushType.DriverLicenseAdded && message.PushType != PushType.DriversLicenseFailure)
		{
			return false;
		}

		if (DeviceInfo.Platform == DevicePlatform.Android)
		{
			await Task.Delay(1000);
		}
		
		// Waiting is needed after a cold start from a push, while the passcode overlay is shown,
		// or whenever the user is logged in. For example, a logged-in user with no overlay still
		// waits for the next passcode-completed message.
		var shouldWaitForPasscode = PushNotificationHelper.ColdStartFromPushNotification || _passcodeOverlayService.IsVisible || _authorizeService.Status == AuthStatus.LoggedIn;
		// A non-null token means a deferral is pending. The replay from OnPasscodeFlowCompleted
		// relies on this to skip the wait, and any other push arriving meanwhile is processed at
		// once as well.
		if (shouldWaitForPasscode && _passcodeSubToken == null)
		{
			_passcodeSubToken = _mvxMessenger.Subscribe<PasscodeFlowCompletedMessage>(async _ => await OnPasscodeFlowCompleted(message), MvxReference.Strong);
			return true;
		}
		
		Mvx.IoCProvider.Resolve<IUserProfileService>().RequestUserProfileDataUpdate();
		
		// Any other reported view suppresses the popover, though the profile refresh above has
		// already been requested.
		if (_currentActiveView == ViewTypeOpened.None)
		{
			await OpenPopover(message);
		}
		
		return true;
	}

	private async Task OpenPopover(PushNotificationReceivedMessage message)
	{
		var navigateToDriverLicense = new AsyncCommand(async () => await _navigationService.Navigate<DriverLicenseViewModel>());
		if (message.PushType == PushType.DriverLicenseAdded)
		{
			// The success popover is dispatched on the main thread and offers no navigation.
			await MainThread.InvokeOnMainThreadAsync(async () => await _notificationService.SuccessAsync("DriverLicenseHandler.DriverLicenseAccepted".GetTranslated(), "DriverLicenseHandler.DriverLicenseAcceptedMessage".GetTranslated()));
		}
		else if (message.PushType == PushType.DriversLicenseFailure)
		{
			// A tapped push or a cold start goes straight to the licence screen; otherwise the
			// user chooses through the alert's Continue or Close.
			if (message.WasOpened || PushNotificationHelper.ColdStartFromPushNotification)
			{
				await navigateToDriverLicense.ExecuteAsync(null);
			}
			else
			{
				var popoverButtonAlertConfig = new List<PopoverButtonConfig>
				{
					new("NotificationsContinue".GetTranslated(), PopoverButtonActionType.Primary, navigateToDriverLicense),
					new("NotificationsClose".GetTranslated(), PopoverButtonActionType.Secondary)
				};
				await _notificationService.AlertAsync("DriverLicenseHandler.DriverLicenseFailed".GetTranslated(), "DriverLicenseHandler.DriverLicenseFailedMessage".GetTranslated(), popoverButtonAlertConfig);
			}
		}
		
		// The flag is cleared on every popover run, so later pushes are no longer treated as cold
		// starts and wait only if the overlay or login condition holds.
		PushNotificationHelper.ColdStartFromPushNotification = false;
	}

	private async Task OnPasscodeFlowCompleted(PushNotificationReceivedMessage message)
	{
		// The token is kept after unsubscribing; this is what lets the replayed Handle call bypass
		// waiting. It is cleared afterwards so later pushes can be deferred again.
		_mvxMessenger.Unsubscribe<PasscodeFlowCompletedMessage>(_passcodeSubToken);
		await Task.Delay(1000);
		try
		{
			await Handle(message);
		}
		finally
		{
			_passcodeSubToken = null;
		}
	}
}
