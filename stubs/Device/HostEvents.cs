// Stands in for the phone: the events that only the host gives the app. The home key sends it to the background
// (the top activity paused and stopped, the process life cycle told); the launcher's icon opens it again (the running
// task comes forward, else the launcher activity starts); a link opens the activity whose intent filter takes it;
// a push message reaches the app through Firebase's messaging plugin while it is in the foreground, else it is shown
// as a notification, and tapping it opens the app with the message's data on the intent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Plugin.Firebase.CloudMessaging;

namespace MelriFen.Device
{
    public sealed partial class Device
    {
        public const string HostCommands = "home | open | link URI | push KEY=VALUE … | notification";

        // The notifications shown while the app was in the background, newest last.
        private readonly List<(string Title, string Body, Intent Tap)> _notifications = new();

        private bool InForeground => _startedCount > 0;

        /// <summary>The home key, or the app moving its task to the back: the app's activities are stopped and the app goes to the background.</summary>
        private string Home()
        {
            if (!InForeground)
                return "home: the app is not in the foreground";
            foreach (var record in _task.AsEnumerable().Reverse().ToList())
                Stop(record);
            return "home: the app is in the background";
        }

        /// <summary>The launcher's icon: the app's task comes forward as it was; without one the launcher activity starts.</summary>
        private string Open()
        {
            if (Top == null)
            {
                Launch(DeviceHost.Application, LauncherIntent(), null);
                return "opened from the launcher";
            }
            if (Top.Resumed)
                return "open: the app is already on screen";
            Resume(Top);
            Print("activity: " + Top.Activity.GetType().Name);
            return "opened from the launcher";
        }

        /// <summary>A link opened outside the app: a VIEW intent with the URI, to the activity whose filter takes it.</summary>
        private string Link(string uri)
        {
            var intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri)).AddFlags(ActivityFlags.NewTask);
            if (DeviceHost.ActivityType(intent) == null)
                return "nothing on this phone opens " + uri;
            Launch(DeviceHost.Application, intent, null);
            return "opened " + uri;
        }

        /// <summary>A push message with the data given (title and body, when given, are its notification's): in the
        /// foreground the messaging plugin hands it to the app, in the background it is shown as a notification.</summary>
        private string Push(string arguments)
        {
            var data = Regex.Matches(arguments, "(\\S+?)=(?:\"([^\"]*)\"|(\\S*))")
                .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value);
            data.Remove("title", out var title);
            data.Remove("body", out var body);
            if (InForeground)
            {
                // Firebase's messaging service hears of the message on a worker thread.
                Task.Run(() => CrossFirebaseCloudMessaging.Current.OnNotificationReceived(new FCMNotification(body, title, null, data)));
                return "push: delivered to the app";
            }
            var tap = LauncherIntent().AddFlags(ActivityFlags.ClearTop).PutExtra("google.message_id", "0:" + Guid.NewGuid().ToString("N"));
            foreach (var (key, value) in data)
                tap.PutExtra(key, value);
            _notifications.Add((title, body, tap));
            Print($"notification: {title} {body}".TrimEnd());
            return "push: shown as a notification";
        }

        /// <summary>Taps the newest notification: it goes from the tray and opens the app with its intent.</summary>
        private string TapNotification()
        {
            if (_notifications.Count == 0)
                return "no notification";
            var (title, body, tap) = _notifications[^1];
            _notifications.RemoveAt(_notifications.Count - 1);
            Launch(DeviceHost.Application, tap, null);
            return $"tapped notification {title} {body}".TrimEnd();
        }

        private static Intent LauncherIntent() =>
            new Intent(DeviceHost.Application, DeviceHost.LauncherActivity()).SetAction(Intent.ActionMain).AddFlags(ActivityFlags.NewTask);
    }
}
