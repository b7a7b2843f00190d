/*
 * Wraps a Firebase Cloud Messaging notification for subscribers, reading Title, Body and Data from
 * it on each access and decoding the push_type data entry into a PushType value.
 */
using System.Collections.Generic;
using MelriFen.Core.Enum;
using Plugin.Firebase.CloudMessaging;

namespace MelriFen.Core.Messages
{
    public class PushNotificationReceivedMessage : BaseMessage
    {
        private readonly FCMNotification _notification;
        private const string PushTypeKey = "push_type";

        public PushNotificationReceivedMessage(object sender, FCMNotification notification) : base(sender)
        {
            _notification = notification;
        }

        public IDictionary<string, string> Data
        {
            get => _notification.Data;
        }

        public bool WasOpened { get; set; }
        public string Title { get => _notification.Title; }
        public string Body { get => _notification.Body; }

        public PushType PushType
        {
            // A missing key or a non-integer value gives PushType.None; an integer such as "3" is
            // cast to PushType as is. Data must not be null here.
            get
            {
                if (Data.ContainsKey(PushTypeKey) && int.TryParse(Data[PushTypeKey], out var type))
                    return (PushType)type;

                return PushType.None;
            }
        }
    }
}
