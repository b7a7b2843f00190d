/*
 * Handles carpool chat pushes and returns false for every other push type so another handler can
 * take it. A chat push is swallowed while the chat view is visible, and deferred while the
 * passcode overlay is up. Otherwise it opens the chat at once when the user tapped the
 * notification, or shows an alert whose primary button opens it. Deferral subscribes to the
 * passcode-completed message and replays Handle with the captured push once that flow ends.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.ViewModels.Carpool.Chat;
using MelriFen.Core.Extensions;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MelriFen.Api.Dto.Enum;
using MvvmCross;

namespace MelriFen.Core.Services.Internal.PushNotifications;

public class CarpoolChatHandler : IPushNotificationHandler
{
	private readonly INotificationService _notificationService;
	private readonly IMvxNavigationService _navigationService;
	private readonly IMvxMessenger _mvxMessenger;
	private readonly IPasscodeOverlayService _passcodeOverlayService;
	private MvxSubscriptionToken _passcodeSubToken;
	
	public CarpoolChatHandler(INotificationService notificationService, IMvxNavigationService navigationService,IMvxMessenger mvxMessenger, IPasscodeOverlayService passcodeOverlayService)
	{
		_notificationService = notificationService;
		_navigationService = navigationService;
		_mvxMessenger = mvxMessenger;
		_passcodeOverlayService = passcodeOverlayService;
	}

	public async Task<bool> Handle(PushNotificationReceivedMessage message)
	{
		if (message.PushType == PushType.CarPoolChatMessage)
		{
			if (CarpoolChatViewModel.ViewIsVisible)
			{
				return true;
			}
			
			if (_passcodeOverlayService.IsVisible)
			{
				// The ??= keeps at most one pending subscription. While it exists, further pushes
				// arriving under the overlay return true without subscribing, and only the first
				// captured message is replayed.
				_passcodeSubToken ??= _mvxMessenger.Subscribe<PasscodeFlowCompletedMessage>(async _ => await OnPasscodeFlowCompleted(message), MvxReference.Strong);
				return true;
			}

			// Without a chat_id the chat branch is skipped and Handle falls through to return
			// false.
			if (message.Data.ContainsKey("chat_id"))
			{
				// A chat_id such as "42" yields chatId 42 and a GetOne request for that chat with
				// the push title. An unparsable value consumes the push silently by returning
				// true.
				if (!int.TryParse(message.Data["chat_id"].ToString(), out var chatId))
				{
					return true;
				}
				
				var navigateCommand = new AsyncCommand(async () => await _navigationService.Navigate<CarpoolChatViewModel, CarpoolChatViewModel.NavParameter>(new CarpoolChatViewModel.NavParameter(ChatHistoryMethodEnum.GetOne, chatId, message.Title)));
				
				if (message.WasOpened)
				{
					await navigateCommand.ExecuteAsync(null);
				}
				else
				{
					var popoverButtonAlertConfig = new List<PopoverButtonConfig>
					{
						new(Core.Extensions.LanguageExtensions.GetTranslated("NotificationsOk"), PopoverButtonActionType.Primary, navigateCommand),
						new(Core.Extensions.LanguageExtensions.GetTranslated("NotificationsClose"), PopoverButtonActionType.Secondary)
					};

					await _notificationService.AlertAsync(message.Title, message.Body, popoverButtonAlertConfig);
				}
				
				return true;
			}
		}

		return false;
	}

	private async Task OnPasscodeFlowCompleted(PushNotificationReceivedMessage message)
	{
		// The token is cleared after unsubscribing, so later pushes during a passcode overlay
		// subscribe again and are deferred.
		_mvxMessenger.Unsubscribe<PasscodeFlowCompletedMessage>(_passcodeSubToken);
		_passcodeSubToken = null;
		// After the one-second pause, Handle checks the chat view and the overlay again, so an
		// overlay that is still visible defers the push once more.
		await Task.Delay(1000);
		await Handle(message);
	}
}
