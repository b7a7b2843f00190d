// Stands in for the phone: the Android host's part for the app, and no more. It creates the [Application] class
// and calls OnCreate, starts the launcher activity, keeps the task's activities and runs their life cycles as the
// app starts and finishes them (fragments follow their activity), keeps the main thread's loop, inflates layouts,
// and takes a user's input: screen, tap, type, item, camera, location, back, wait, quit (see Commands).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Lifecycle;
using AndroidX.ViewPager.Widget;
using MauiMainThread = Microsoft.Maui.ApplicationModel.MainThread;
using MauiPlatform = Microsoft.Maui.ApplicationModel.Platform;

namespace MelriFen.Device
{
    public sealed partial class Device
    {
        public const string Commands =
            "screen | tap NAME | type NAME TEXT | item NAME N | camera LAT LON ZOOM | location LAT LON | back | wait MS | quit | " + HostCommands;

        // An activity of the task, with who asked for its result and how far its life cycle has gone.
        private sealed class Record
        {
            public Activity Activity;
            public Activity Caller;
            public int? RequestCode;
            public bool NoHistory, Started, Resumed;
        }

        private readonly List<Record> _task = new List<Record>();
        private readonly Action<string> _print;
        private AppResources _resources;
        private int _startedCount;

        public Device(Action<string> print = null)
        {
            _print = print ?? Console.WriteLine;
        }

        public MainLoop Loop { get; private set; }

        /// <summary>The app has ended (quit, or it killed its process).</summary>
        public bool Ended { get; private set; }

        private Record Top => _task.LastOrDefault();

        private void Print(string line) => _print("[device] " + line);

        // ---- start ----

        /// <summary>Sets the host's hooks, creates the application, starts the launcher activity and waits until the
        /// app has put up its first screen and is idle.</summary>
        public void Start(int timeoutMs = 60000)
        {
            var app = Assembly.Load(new AssemblyName("MelriFen.Android"));
            _resources = new AppResources(app);
            // The app's own folder on the phone, where it writes its files by relative path.
            var data = Environment.GetEnvironmentVariable("MELRIFEN_DEVICE_DATA") ?? Path.Combine(Path.GetTempPath(), "melrifen-device");
            Directory.CreateDirectory(data);
            Directory.SetCurrentDirectory(data);
            Loop = new MainLoop(e => Print("the app threw on the main thread: " + e));
            SetHooks();
            Type launcher = null;
            Loop.Invoke(() =>
            {
                var applicationType = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null)
                                      ?? throw new InvalidOperationException("The app has no [Application] class");
                var application = (Application)(applicationType.GetConstructor(Type.EmptyTypes) != null
                    ? Activator.CreateInstance(applicationType)
                    : Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer));
                DeviceHost.Application = application;
                MauiPlatform.AppContext = application;
                application.OnCreate();
                launcher = DeviceHost.LauncherActivity() ?? throw new InvalidOperationException("The app has no MainLauncher activity");
                Launch(application, new Intent(application, launcher).SetAction(Intent.ActionMain), null);
            });
            var end = Environment.TickCount64 + timeoutMs;
            while (!Ended && Environment.TickCount64 < end && OnLoop(() => Top?.Activity.GetType() == launcher))
                Thread.Sleep(50);
            Settle();
        }

        private void SetHooks()
        {
            DeviceHost.Post = Loop.Enqueue;
            DeviceHost.MainThreadId = Loop.ThreadId;
            MauiMainThread.Dispatcher = Loop.Enqueue;
            MauiMainThread.MainThreadId = Loop.ThreadId;
            DeviceHost.StartActivity = (context, intent, requestCode) => Loop.Enqueue(() => Launch(context, intent, requestCode));
            DeviceHost.Finish = activity => Loop.Enqueue(() => Close(activity));
            DeviceHost.FinishAffinity = activity => Loop.Enqueue(() =>
            {
                var index = _task.FindIndex(r => r.Activity == activity);
                foreach (var record in _task.Take(index + 1).Reverse().ToList())
                    Close(record.Activity);
            });
            DeviceHost.MoveTaskToBack = activity => Loop.Enqueue(() => Print(Home()));
            DeviceHost.IsTaskRoot = activity => _task.FirstOrDefault()?.Activity == activity;
            DeviceHost.PackageName = _resources.PackageName;
            DeviceHost.Inflate = _resources.Inflate;
            DeviceHost.GetString = _resources.GetString;
            DeviceHost.GetColor = _resources.GetColor;
            DeviceHost.GetDimension = _resources.GetDimension;
            DeviceHost.DialogChanged = (dialog, shown) => Print($"{(shown ? "shown" : "closed")}: {dialog.GetType().Name}");
            DeviceHost.KillProcess = pid =>
            {
                Print("the app ended its process");
                Ended = true;
                Loop.Stop();
            };
            Acr.UserDialogs.UserDialogs.ChooseAction = (title, buttons) =>
            {
                var answer = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
                Loop.Enqueue(() => new ActionSheet((Context)Top?.Activity ?? DeviceHost.Application, title, buttons, answer).Show());
                return answer.Task;
            };
        }

        // ---- the task's activities ----

        private void Launch(Context context, Intent intent, int? requestCode)
        {
            var type = DeviceHost.ActivityType(intent);
            // Android's StartActivity throws ActivityNotFoundException when no activity answers
            // the intent. Here the launch already runs from the loop's queue, so the caller gets
            // no error, only this printed line.
            if (type == null)
            {
                Print($"nothing on this phone opens {intent}");
                return;
            }
            var attribute = type.GetCustomAttribute<ActivityAttribute>(false);
            var launchMode = attribute?.LaunchMode ?? LaunchMode.Multiple;
            if (intent.Flags.HasFlag(ActivityFlags.NewTask) && intent.Flags.HasFlag(ActivityFlags.ClearTask))
                foreach (var record in _task.AsEnumerable().Reverse().ToList())
                    Destroy(record);

            var existing = _task.LastOrDefault(r => r.Activity.GetType() == type && !r.Activity.IsFinishing);
            var singleTop = launchMode == LaunchMode.SingleTop || intent.Flags.HasFlag(ActivityFlags.SingleTop);
            // SingleInstance is treated like SingleTask inside this one task, where Android keeps
            // such an activity alone in a task of its own.
            var clearTop = launchMode == LaunchMode.SingleTask || launchMode == LaunchMode.SingleInstance || intent.Flags.HasFlag(ActivityFlags.ClearTop);
            if (existing != null && (clearTop || (singleTop && existing == Top)))
            {
                // The instance is brought to the front: those above it go; it gets the new intent (a standard one
                // asked to clear the top is made again).
                foreach (var above in _task.Skip(_task.IndexOf(existing) + 1).Reverse().ToList())
                    Destroy(above);
                if (singleTop || launchMode != LaunchMode.Multiple)
                {
                    Pause(existing);
                    DeviceHost.NewIntent(existing.Activity, intent);
                    Resume(existing);
                    return;
                }
                Destroy(existing);
            }

            var previous = Top;
            var activity = (Activity)Activator.CreateInstance(type);
            var created = new Record
            {
                Activity = activity,
                Caller = requestCode != null ? context as Activity : null,
                RequestCode = requestCode,
                NoHistory = attribute?.NoHistory == true || intent.Flags.HasFlag(ActivityFlags.NoHistory),
            };
            if (previous != null)
                Pause(previous);
            _task.Add(created);
            DeviceHost.Attach(activity, intent);
            // The saved state is always null because activities are never recreated here, so
            // OnCreate never gets the bundle that Android passes after a configuration change or a
            // restored process.
            DeviceHost.Create(activity, null);
            if (activity.IsFinishing)
                return;
            Resume(created);
            Print("activity: " + type.Name);
            if (previous != null && _task.Contains(previous))
            {
                Stop(previous);
                if (previous.NoHistory)
                    previous.Activity.Finish();
            }
        }

        /// <summary>Activity.Finish: it goes; the one below comes back (told the result first, if it asked for one).</summary>
        private void Close(Activity activity)
        {
            var record = _task.FirstOrDefault(r => r.Activity == activity);
            if (record == null)
                return;
            var wasTop = record == Top;
            Pause(record);
            _task.Remove(record);
            if (record.RequestCode is int code && record.Caller != null && !record.Caller.IsDestroyed)
            {
                var (resultCode, data) = DeviceHost.ResultOf(activity);
                DeviceHost.ActivityResult(record.Caller, code, resultCode, data);
            }
            if (wasTop && Top != null)
            {
                Resume(Top);
                Print("activity: " + Top.Activity.GetType().Name);
            }
            Stop(record);
            Destroy(activity);
            if (_task.Count == 0)
            {
                Print("no activity left: the app is in the background");
                SetCurrent(null);
            }
        }

        // An activity cleared from the task (or closed at quit) is finished as it goes.
        private void Destroy(Record record)
        {
            if (!record.Activity.IsFinishing)
                record.Activity.Finish();
            Pause(record);
            _task.Remove(record);
            Stop(record);
            Destroy(record.Activity);
        }

        // An activity's dialogs go with its window.
        private static void Destroy(Activity activity)
        {
            DeviceHost.Destroy(activity);
            // Dismiss runs each dialog's dismiss listeners, so an open action sheet is answered
            // with null. Android instead removes a dialog window still showing when its activity
            // is destroyed and logs it as leaked, without dismissing the dialog.
            foreach (var dialog in DeviceHost.Dialogs.Where(d => OwnerOf(d) == activity))
                dialog.Dismiss();
        }

        private static Activity OwnerOf(Dialog dialog)
        {
            var context = dialog.Context;
            while (!(context is Activity) && context is ContextWrapper wrapper)
                context = wrapper.BaseContext;
            return context as Activity;
        }

        private void Resume(Record record)
        {
            if (!record.Started)
            {
                record.Started = true;
                try
                {
                    DeviceHost.Start(record.Activity);
                }
                finally
                {
                    // The app comes to the foreground as its first activity starts.
                    if (_startedCount++ == 0)
                        ProcessLifecycleOwner.PerformStart();
                }
            }
            if (!record.Resumed)
            {
                record.Resumed = true;
                DeviceHost.Resume(record.Activity);
                SetCurrent(record.Activity);
            }
        }

        private void Pause(Record record)
        {
            if (!record.Resumed)
                return;
            record.Resumed = false;
            DeviceHost.Pause(record.Activity);
        }

        private void Stop(Record record)
        {
            Pause(record);
            if (!record.Started)
                return;
            record.Started = false;
            DeviceHost.Stop(record.Activity);
            // The app goes to the background when no activity is started once the activities' moves are done.
            if (--_startedCount == 0)
                Loop.Enqueue(() =>
                {
                    if (_startedCount == 0)
                        ProcessLifecycleOwner.PerformStop();
                });
        }

        private static void SetCurrent(Activity activity)
        {
            MauiPlatform.CurrentActivity = activity;
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = activity;
        }

        // ---- input ----

        /// <summary>Runs one typed command and gives what it printed, once the app is idle again. A NAME is what `screen`
        /// lists for a view: its handle (@N), its id (name or #hex) or its text (spaces kept).</summary>
        public string Execute(string line)
        {
            line = (line ?? "quit").Trim();
            if (line.Length == 0)
                return string.Empty;
            if (Ended)
                return "the app has ended";
            var command = line.Split(' ')[0];
            var rest = line.Substring(command.Length).Trim();
            var last = rest.LastIndexOf(' ');
            try
            {
                switch (command)
                {
                    case "screen":
                        return OnLoop(Describe);
                    case "tap" when rest.Length > 0:
                        return OnLoop(() => Find(rest) == null && Map.FindMarker(Roots(), rest).Marker != null)
                            ? TapMarker(rest)
                            : OnLoop(() => Find(rest) == null && Screen.FindLink(Roots(), rest).View != null)
                            ? TapLink(rest)
                            : Input(rest, view => Touch.Tap(view) ? "tapped" : "tapped (nothing answers a tap there)");
                    case "type" when rest.Length > 0:
                        var name = rest.Split(' ')[0];
                        var text = rest.Substring(name.Length).TrimStart();
                        return Input(name, view => TypeInto(view, text), view => Keyboard.FieldOf(view) ?? view);
                    case "item" when last > 0 && int.TryParse(rest.AsSpan(last + 1), out var n):
                        return Input(rest.Substring(0, last).TrimEnd(), view => Item(view, n));
                    case "camera" when Numbers(rest) is { Length: 3 } camera:
                        return After(OnLoop(() => MoveCamera(new LatLng(camera[0], camera[1]), (float)camera[2])));
                    case "location" when Numbers(rest) is { Length: 2 } location:
                        return After(OnLoop(() =>
                        {
                            GoogleMap.SetDeviceLocation(location[0], location[1]);
                            return FormattableString.Invariant($"the phone is at {location[0]},{location[1]}");
                        }));
                    case "back":
                        return After(OnLoop(Back));
                    case "wait" when int.TryParse(rest, out var ms):
                        Thread.Sleep(ms);
                        return After($"waited {ms} ms");
                    case "home":
                        return After(OnLoop(Home));
                    case "open":
                        return After(OnLoop(Open));
                    case "link" when rest.Length > 0 && !rest.Contains(' '):
                        return After(OnLoop(() => Link(rest)));
                    case "push":
                        return After(OnLoop(() => Push(rest)));
                    case "notification":
                        return After(OnLoop(TapNotification));
                    case "quit":
                        Quit();
                        return "bye";
                    default:
                        return "commands: " + Commands;
                }
            }
            catch (Exception e)
            {
                return "the app threw: " + e;
            }
        }

        private static double[] Numbers(string text)
        {
            var words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var numbers = new double[words.Length];
            for (var i = 0; i < words.Length; i++)
                if (!double.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
                    return null;
            return numbers;
        }

        private View Find(string name) => Screen.Find(Roots(), name, IdName);

        // The view named acts on the user's input and is told as it was; with shownAfter, the view that shows the input
        // is told once the app is idle again (typing goes on after the act).
        private string Input(string name, Func<View, string> act, Func<View, View> shownAfter = null)
        {
            View view = null;
            var done = OnLoop(() =>
            {
                var found = Find(name);
                if (found == null)
                    return $"no view {name} on screen";
                if (!Screen.OnScreen(found) || !found.Enabled)
                    return Screen.Line(found, IdName) + ": can't be reached";
                view = found;
                var result = act(found) + ": ";
                return shownAfter == null ? result + Screen.Line(found, IdName) : result;
            });
            Settle();
            return view == null || shownAfter == null ? done : done + OnLoop(() => Screen.Line(shownAfter(view), IdName));
        }

        // A text field takes the text from the keyboard; a seek bar is dragged to the progress; a date or time picker's
        // wheels are turned to the date (yyyy-MM-dd, a day within its limits) or time (HH:mm).
        private string TypeInto(View view, string text)
        {
            if (view is SeekBar bar)
                return !int.TryParse(text, out var progress) ? "a seek bar is dragged to a number"
                    : bar.PerformDrag(progress) ? $"dragged to {bar.Progress}" : "not dragged (its touch listener took the touch)";
            if (view is DatePicker datePicker)
                return !DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? "a date picker is turned to a date (yyyy-MM-dd)"
                    : datePicker.PerformPick(date.Year, date.Month - 1, date.Day) ? "picked" : $"not picked ({text} is outside the days it offers)";
            if (view is TimePicker timePicker)
            {
                if (!DateTime.TryParseExact(text, "H:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var time))
                    return "a time picker is turned to a time (HH:mm)";
                (timePicker.Hour, timePicker.Minute) = (time.Hour, time.Minute);
                return "picked";
            }
            var field = Keyboard.FieldOf(view);
            if (field == null)
                return "not a text field";
            Keyboard.Type(field, text, Loop.Enqueue);
            return "typed";
        }

        private string TapMarker(string name) => After(OnLoop(() =>
        {
            var (map, marker) = Map.FindMarker(Roots(), name);
            if (marker == null)
                return $"no marker {name} on screen";
            var handled = map.PerformMarkerClick(marker);
            return (handled ? "tapped: " : "tapped (the map centred on it): ") + Map.Line(marker);
        }));

        // A tap on a link in a text: its span is clicked, as LinkMovementMethod does when the finger lifts on it.
        private string TapLink(string name) => After(OnLoop(() =>
        {
            var (view, span) = Screen.FindLink(Roots(), name);
            span.OnClick(view);
            return $"tapped link \"{name}\" in: " + Screen.Line(view, IdName);
        }));

        // A drag and pinch on the map on screen (the top one).
        private string MoveCamera(LatLng target, float zoom)
        {
            var map = Map.Shown(Roots()).FirstOrDefault();
            if (map == null)
                return "no map on screen";
            map.PerformCameraGesture(target, zoom);
            return "moved: " + Map.CameraLine(map);
        }

        private static string Item(View view, int n)
        {
            switch (view)
            {
                case ViewPager pager:
                    pager.CurrentItem = n;
                    return $"page {n} of";
                case AdapterView list when n >= 0 && n < list.ChildCount:
                    list.PerformItemClick(list.GetChildAt(n), n, list.GetItemIdAtPosition(n));
                    return $"item {n} of";
                case ViewGroup group when n >= 0 && n < group.ChildCount:
                    group.GetChildAt(n).PerformClick();
                    return $"item {n} of";
                case ViewGroup group:
                    return $"no item {n} (it has {group.ChildCount}) in";
                default:
                    return "not a list";
            }
        }

        private string Back()
        {
            if (Top is not { Started: true })
                return "no activity";
            var dialog = DeviceHost.Dialogs.LastOrDefault(d => d.IsShowing && (OwnerOf(d) == null || OwnerOf(d) == Top?.Activity));
            if (dialog != null)
            {
                dialog.OnBackPressed();
                return "back: " + dialog.GetType().Name;
            }
            DeviceHost.BackPressed(Top.Activity);
            return "back: " + Top.Activity.GetType().Name;
        }

        private void Quit()
        {
            if (!Ended && Loop != null)
            {
                Loop.Invoke(() =>
                {
                    foreach (var record in _task.AsEnumerable().Reverse().ToList())
                        Destroy(record);
                });
                Loop.Settle();
            }
            Ended = true;
            Loop?.Stop();
        }

        // After input: the app runs until idle, then its layout listeners hear of the changed tree.
        private string After(string result)
        {
            Settle();
            return result;
        }

        private void Settle()
        {
            Loop.Settle();
            if (Ended)
                return;
            Loop.Invoke(() =>
            {
                foreach (var (_, root) in Windows())
                    root?.ViewTreeObserver.DispatchOnGlobalLayout();
            });
            Loop.Settle();
        }

        private T OnLoop<T>(Func<T> work)
        {
            T result = default;
            Loop.Invoke(() => result = work());
            return result;
        }

        // ---- the screen ----

        // The windows on screen, top first: the dialogs shown (newest first), then the top activity's.
        private IEnumerable<(string Title, View Root)> Windows()
        {
            if (Top is not { Started: true })
                yield break;
            foreach (var dialog in DeviceHost.Dialogs.Where(d => d.IsShowing && (OwnerOf(d) == null || OwnerOf(d) == Top?.Activity)).Reverse())
                yield return ("dialog " + dialog.GetType().Name, dialog.Window.DecorView);
            if (Top != null)
                yield return ("activity " + Top.Activity.GetType().Name, Top.Activity.Window.DecorView);
        }

        private IEnumerable<View> Roots() => Windows().Select(w => w.Root);

        private string Describe() => !Windows().Any()
            ? "nothing on screen (no activity)"
            : Screen.Describe(Windows(), IdName);

        private string IdName(int id) => _resources.NameOf("Id", id) ?? DeviceHost.ResourceName(id);

        // Acr.UserDialogs' action sheet as the phone shows it: its title and a button for each choice; back dismisses it.
        private sealed class ActionSheet : Dialog
        {
            private readonly string _title;
            private readonly string[] _buttons;
            private readonly TaskCompletionSource<string> _answer;

            public ActionSheet(Context context, string title, string[] buttons, TaskCompletionSource<string> answer) : base(context)
            {
                _title = title;
                _buttons = buttons;
                _answer = answer;
                DismissEvent += (s, e) => _answer.TrySetResult(null);
            }

            protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
            {
                var panel = new LinearLayout(Context) { Orientation = Orientation.Vertical };
                panel.AddView(new TextView(Context) { Id = global::Android.Resource.Id.Title, Text = _title });
                foreach (var text in _buttons)
                {
                    var button = new Button(Context) { Text = text };
                    button.Click += (s, e) =>
                    {
                        _answer.TrySetResult(text);
                        Dismiss();
                    };
                    panel.AddView(button);
                }
                SetContentView(panel);
            }
        }
    }
}
