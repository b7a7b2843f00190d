/*
 * Joins several SDK listener interfaces into two combined interfaces, one for in-app notifications
 * and one for push notifications. A single object can then implement every callback and be passed
 * wherever any one of them is expected.
 */
using Com.Evvador.Android.Sdk.Inapp;
using Com.Evvador.Android.Sdk.Pushnotification;
using System.Collections.Immutable;

namespace Com.Evvador.Android.Sdk.Inapp
{
    public partial class InAppNotificationActivity
    {
        public interface IInAppListener : ICloseListener, IFailureListener { }
    }
}

namespace Com.Evvador.Android.Sdk.Pushnotification
{
    public partial class CTPushNotificationListener
    {
        public interface IPushListener :
            IOnNotificationClickedListener,
            IOnPushPermissionResponseListener,
            IOnPushPermissionNeededListener,
            IOnInAppNotificationClickListener { }
    }
}
