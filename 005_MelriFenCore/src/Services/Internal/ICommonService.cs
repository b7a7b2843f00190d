/*
 * Bundles the notification service, the authorization service and the MvvmCross messenger behind
 * one interface of read-only properties.
 */
using MelriFen.Core.Services.Business;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Internal
{
    public interface ICommonService
    {
        Notification.INotificationService NotificationService { get; }

        IAuthorizeService AuthorizeService { get; }

        IMvxMessenger Messenger { get; }
    }
}
