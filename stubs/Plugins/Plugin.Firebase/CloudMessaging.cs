// Stand-in for Plugin.Firebase.CloudMessaging (with .EventArgs): the phone stand-in has no Firebase,
// so the token is a fixed stand-in value. A message the phone delivers while the app is in the foreground
// comes in through OnNotificationReceived (as the plugin's messaging service hands it on) and is raised as
// NotificationReceived; a tapped notification comes in through OnNewIntent and is raised as NotificationTapped.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Firebase.CloudMessaging.EventArgs;

namespace Plugin.Firebase.CloudMessaging
{
    public class FCMNotification
    {
        public FCMNotification(string body, string title, string imageUrl, IDictionary<string, string> data)
        {
            Body = body;
            Title = title;
            ImageUrl = imageUrl;
            Data = data;
        }

        public string Body { get; }

        public string Title { get; }

        public string ImageUrl { get; }

        public IDictionary<string, string> Data { get; }
    }

    public static class CrossFirebaseCloudMessaging
    {
        public static FirebaseCloudMessagingImplementation Current { get; } = new();
    }

    public partial class FirebaseCloudMessagingImplementation
    {
        public static string ChannelId { get; set; }

        public static int SmallIconRef { get; set; }

        public event EventHandler<FCMNotificationReceivedEventArgs> NotificationReceived;

        public event EventHandler<FCMNotificationTappedEventArgs> NotificationTapped;

        public event EventHandler<FCMTokenChangedEventArgs> TokenChanged;

        public Task CheckIfValidAsync() => Task.CompletedTask;

        public Task<string> GetTokenAsync() => Task.FromResult("device-stand-in-fcm-token");

        public void OnNotificationReceived(FCMNotification message) =>
            NotificationReceived?.Invoke(this, new FCMNotificationReceivedEventArgs { Notification = message });

        internal void OnNotificationTapped(FCMNotification message) =>
            NotificationTapped?.Invoke(this, new FCMNotificationTappedEventArgs { Notification = message });
    }
}

namespace Plugin.Firebase.CloudMessaging.EventArgs
{
    public class FCMTokenChangedEventArgs : System.EventArgs
    {
        public string Token { get; set; }
    }

    public class FCMNotificationReceivedEventArgs : System.EventArgs
    {
        public FCMNotification Notification { get; set; }
    }

    public class FCMNotificationTappedEventArgs : System.EventArgs
    {
        public FCMNotification Notification { get; set; }
    }
}
