/*
 * Reacts to identity verification complete or failed pushes and returns false for any other type.
 * A push is parked behind a passcode-completed subscription when needed and replayed later. When
 * the push is processed, it triggers a profile data refresh. Then, depending on the view last
 * reported by ViewTypePushHandlerMessage, it shows nothing, a success popover or, for a failure,
 * either navigates to the verification screen or offers it in an alert.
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
using MelriFen.Core.ViewModels.UserAccount;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross;

namespace MelriFen.Core.Services.Internal.PushNotifications;

public class IdentityVerificationHandler : IPushNotificationHandler
{
	private readonly IAuthorizeService _authorizeService;
	private readonly IPasscodeOverlayService _passcodeOverlayService;
	private readonly IMvxMessenger _mvxMessenger;
	private readonly IMvxNavigationService _navigationService;
	private readonly INotificationService _notificationService;
	private MvxSubscriptionToken _passcodeSubToken;
	private ViewTypeOpened _currentActiveView;

	public IdentityVerificationHandler(IAuthorizeService authorizeService, IPasscodeOverlayService passcodeOverlayService, IMvxMessenger mvxMessenger, IMvxNavigationService navigationService, INotificationService notificationService)
	{
		_authorizeService = authorizeService;
		_passcodeOverlayService = passcodeOverlayService;
		_mvxMessenger = mvxMessenger;
		_navigationService = navigationService;
		_notificationService = notificationService;
		
		_mvxMessenger.Subscribe<ViewTypePushHandlerMessage>(OnViewTypePushHandlerMessage, MvxReference.Strong);
	}

	private void OnViewTypePushHandlerMessage(ViewTypePushHandlerMessage obj)
	{
		_currentActiveView = (ViewTypeOpened)obj.Parameter;
	}
	
	public async Task<bool> Handle(PushNotificationReceivedMessage message)
	{
		if (message.PushType != PushType.IdentityVerificationComplete && message.PushType != PushType.IdentityVerificationFailed)
		{
			return false;
		}

		// On Android, handling starts one second late, before the passcode condition is evaluated.
		if (DeviceInfo.Platform == DevicePlatform.Android)
		{
			await Task.Delay(1000);
		}
		
		// True after a cold start from a push, while the overlay is visible, or when logged in.
		// With no pending token, the push is parked and reported as handled.
		var shouldWaitForPasscode = PushNotificationHelper.ColdStartFromPushNotification || _passcodeOverlayService.IsVisible || _authorizeService.Status == AuthStatus.LoggedIn;
		if (shouldWaitForPasscode && _passcodeSubToken == null)
		{
			_passcodeSubToken = _mvxMessenger.Subscribe<PasscodeFlowCompletedMessage>(async _ => await OnPasscodeFlowCompleted(message), MvxReference.Strong);
			return true;
		}
		
		Mvx.IoCProvider.Resolve<IUserProfileService>().RequestUserProfileDataUpdate();
		
		// While the account completion or verification screen is reported as open, the profile
		// refresh above is the only effect of the push.
		if (_currentActiveView == ViewTypeOpened.CompleteAccount || _currentActiveView == ViewTypeOpened.IdentityVerification)
		{
			return true;
		}
		
		// Popovers appear only when the reported view is None; any other value ends handling here.
		if (_currentActiveView == ViewTypeOpened.None)
		{
			await OpenPopover(message);
		}
		
		return true;
	}

	private async Task OpenPopover(PushNotificationReceivedMessage message)
	{
		// The command navigates to IdentityVerificationViewModel and runs either directly or from
		// the alert's primary button.
		var navigateToDriverLicense = new AsyncCommand(async () => await _navigationService.Navigate<IdentityVerificationViewModel>());
		if (message.PushType == PushType.IdentityVerificationComplete)
		{
			// The success popover is dispatched to the main thread; the failure branch shows its
			// alert or navigates without that wrapper.
			await MainThread.InvokeOnMainThreadAsync(async () => await _notificationService.SuccessAsync("IdentityVerificationHandler.IdentityVerificationCompletedTitle".GetTranslated(), "IdentityVerificationHandler.IdentityVerificationCompletedMessage".GetTranslated()));
		}
		else if (message.PushType == PushType.IdentityVerificationFailed)
		{
			// A tapped push or a cold start navigates immediately instead of asking through the
			// alert.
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
				await _notificationService.AlertAsync("IdentityVerificationHandler.IdentityVerificationFailedTitle".GetTranslated(), "IdentityVerificationHandler.IdentityVerificationFailedMessage".GetTranslated(), popoverButtonAlertConfig);
			}
		}

		// Clearing the shared cold-start flag means a later push no longer satisfies that part of
		// the wait condition.
		PushNotificationHelper.ColdStartFromPushNotification = false;
	}

	private async Task OnPasscodeFlowCompleted(PushNotificationReceivedMessage message)
	{
		// The token field keeps its value after unsubscribing, so the replayed Handle sees a
		// non-null token and does not wait again.
		_mvxMessenger.Unsubscribe<PasscodeFlowCompletedMessage>(_passcodeSubToken);
		await Task.Delay(1000);
		await Handle(message);
	}
}
