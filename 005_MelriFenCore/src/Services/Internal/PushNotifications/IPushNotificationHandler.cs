/*
 * A single async handler that takes a push message and returns a bool.
 */
using System.Threading.Tasks;
using MelriFen.Core.Messages;

namespace MelriFen.Core.Services.Internal.PushNotifications
{
    public interface IPushNotificationHandler
    {
        Task<bool> Handle(PushNotificationReceivedMessage message);
    }
}
