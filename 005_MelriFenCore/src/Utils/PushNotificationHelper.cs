/*
 * Holds one static, settable flag that starts false.
 */
namespace MelriFen.Core.Utils;

public static class PushNotificationHelper
{
    public static bool ColdStartFromPushNotification { get; set; } = false;
}
