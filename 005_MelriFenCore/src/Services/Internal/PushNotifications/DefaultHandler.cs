/*
 * Catch-all handler that consumes every push by returning true. A tapped push does nothing;
 * otherwise a body that is not "" is shown as an info popover, using a translated fallback title
 * when the title is null or empty.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Utils;

namespace MelriFen.Core.Services.Internal.PushNotifications;

public class DefaultHandler : IPushNotificationHandler
{
	private readonly INotificationService _notificationService;

	public DefaultHandler(INotificationService notificationService)
	{
		_notificationService = notificationService;
	}

	public async Task<bool> Handle(PushNotificationReceivedMessage message)
	{
		if (message.WasOpened)
		{
			return true;
		}
		
		if (message.Body != "" && IsIosColdStart())
		{
			var title = string.IsNullOrEmpty(message.Title) ? "NotificationsPushTitle".GetTranslated() : message.Title;
			await _notificationService.InfoAsync(title, message.Body);
		}

		// On iOS the cold-start flag is cleared after each non-tapped push, so only the first one
		// after a cold start is held back from the popover.
		if (App.RuntimePlatform == RuntimePlatform.iOS)
		{
			PushNotificationHelper.ColdStartFromPushNotification = false;
		}

		return true;
	}

	/// <summary>
	/// Returns true on Android, true on iOS only when ColdStartFromPushNotification is false, and
	/// false on any other platform.
	/// </summary>
	private bool IsIosColdStart()
	{
		if (App.RuntimePlatform == RuntimePlatform.Android)
		{
			return true;
		}

		if (App.RuntimePlatform == RuntimePlatform.iOS && !PushNotificationHelper.ColdStartFromPushNotification)
		{
			return true;
		}

		return false;
	}
}
