/*
 * Groups the notification, authorization and messenger services behind one object. The constructor
 * sets each of them once, and each is exposed unchanged through a read-only property.
 */
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Notification;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Internal
{
    public class CommonService : ICommonService
    {
        public CommonService(INotificationService notificationService, IAuthorizeService authorizeService, IMvxMessenger messenger)
        {
            NotificationService = notificationService;
            AuthorizeService = authorizeService;
            Messenger = messenger;
        }

        public INotificationService NotificationService { get; }
        public IAuthorizeService AuthorizeService { get; }
        public IMvxMessenger Messenger { get; }
    }
}
