// Stand-in-only plumbing of the Android host (no such class in Android): the hooks that the device stand-in
// (stubs/Device) fills to play the operating system's part, and the calls through which it drives the app.
// The host classes of this stand-in (Activity, Context, View, Handler, LayoutInflater, Resources, Dialog) go
// through here for all that the OS would do: run work on the main thread's loop, start and finish activities,
// inflate layouts, read resources, show dialogs. A hook left unset gets a plain default (work runs inline,
// nothing is started, inflating gives nothing, a resource reads as its name or 0).
// The device: sets the hooks; makes the Application and calls OnCreate; for each activity it starts makes it with
// its parameterless constructor, calls Attach, then Create/Start/Resume (and Pause/Stop/Destroy when it goes,
// ActivityResult to the one that asked); inflates a layout by calling CreateView for each element and AddView;
// shows the top of Dialogs over the activity's Window.DecorView; performs input on the views themselves
// (PerformClick, Text, Checked, PerformItemClick, RequestFocus) and calls ViewTreeObserver.DispatchOnGlobalLayout
// after it has changed the tree.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public static class DeviceHost
	{
		// ---- hooks the device sets ----

		/// <summary>Queues an action on the main thread's loop (Handler.Post, View.Post, RunOnUiThread). Unset: the action runs inline.</summary>
		public static Action<Action> Post { get; set; }

		/// <summary>The managed thread id of the device's main thread. Unset: every thread counts as the main one.</summary>
		public static int? MainThreadId { get; set; }

		/// <summary>Context.StartActivity / Activity.StartActivityForResult: the context starting, the intent, the request code (null when no result is asked).</summary>
		public static Action<Context, Intent, int?> StartActivity { get; set; }

		/// <summary>Activity.Finish: the activity is to be closed (its result is in ResultCode/ResultData).</summary>
		public static Action<Activity> Finish { get; set; }

		/// <summary>Activity.FinishAffinity: this activity and those below it in the task are to be closed.</summary>
		public static Action<Activity> FinishAffinity { get; set; }

		/// <summary>Activity.MoveTaskToBack: the activity's task is to go to the background.</summary>
		public static Action<Activity> MoveTaskToBack { get; set; }

		/// <summary>LayoutInflater.Inflate (layout id, root, attach to root): builds the views of a layout resource.</summary>
		public static Func<LayoutInflater, int, ViewGroup, bool, View> Inflate { get; set; }

		/// <summary>Resources.GetString / GetText / Context.GetString: a string (or colour, dimension) resource's text.</summary>
		public static Func<int, string> GetString { get; set; }

		/// <summary>Resources.GetColor: a colour resource as ARGB.</summary>
		public static Func<int, int> GetColor { get; set; }

		/// <summary>Resources.GetDimension / GetDimensionPixelSize: a dimension resource in pixels.</summary>
		public static Func<int, float> GetDimension { get; set; }

		/// <summary>Dialog.Show / Dismiss: told of each dialog shown (true) or dismissed (false).</summary>
		public static Action<Dialog, bool> DialogChanged { get; set; }

		/// <summary>Process.KillProcess / Runtime.Exit: the app ends its process (the pid given). Unset: this process exits.</summary>
		public static Action<int> KillProcess { get; set; }

		/// <summary>Context.GetSystemService: a service the device offers by name; unset or null: the stand-in's own.</summary>
		public static Func<Context, string, Java.Lang.Object> GetSystemService { get; set; }

		/// <summary>The application's package name (Context.PackageName). Unset: "app".</summary>
		public static string PackageName { get; set; }

		// ---- state the host classes keep for the device ----

		/// <summary>Activity.IsTaskRoot: whether the activity is the first of its task. Unset: true.</summary>
		public static Func<Activity, bool> IsTaskRoot { get; set; }

		/// <summary>The screen (Resources.DisplayMetrics); the device may change its values.</summary>
		public static Util.DisplayMetrics DisplayMetrics { get; } = new Util.DisplayMetrics ();

		/// <summary>The application the device created (Application.Context); set by the first Application made.</summary>
		public static Application Application { get; set; }

		static readonly List<Dialog> dialogs = new List<Dialog> ();

		/// <summary>The dialogs now shown, oldest first.</summary>
		public static IReadOnlyList<Dialog> Dialogs {
			get {
				lock (dialogs)
					return dialogs.ToArray ();
			}
		}

		public static bool IsMainThread => MainThreadId is not int id || Environment.CurrentManagedThreadId == id;

		// ---- the device drives an activity's life cycle through these ----

		/// <summary>Before Create: gives the new activity the intent it was started with and the application as its
		/// base context (AttachBaseContext, where MvvmCross wraps it).</summary>
		public static void Attach (Activity activity, Intent intent)
		{
			activity.Intent = intent;
			if (activity.BaseContext == null && Application != null)
				activity.Attach (Application);
		}

		public static void Create (Activity activity, Bundle savedInstanceState) => activity.PerformCreate (savedInstanceState);
		public static void Start (Activity activity) => activity.PerformStart ();
		public static void Resume (Activity activity) => activity.PerformResume ();
		public static void Pause (Activity activity) => activity.PerformPause ();
		public static void Stop (Activity activity) => activity.PerformStop ();
		public static void Destroy (Activity activity) => activity.PerformDestroy ();
		public static void BackPressed (Activity activity) => activity.PerformBackPressed ();
		public static void NewIntent (Activity activity, Intent intent) => activity.PerformNewIntent (intent);
		public static void ActivityResult (Activity activity, int requestCode, Result resultCode, Intent data) =>
			activity.PerformActivityResult (requestCode, resultCode, data);
		public static void RequestPermissionsResult (Activity activity, int requestCode, string[] permissions, Content.PM.Permission[] grantResults) =>
			activity.PerformRequestPermissionsResult (requestCode, permissions, grantResults);

		// ---- the device inflates a layout through these ----

		/// <summary>Makes the view of one layout element: the inflater's Factory2/Factory first, else the named class
		/// (android.widget.TextView, a .NET class name in any case) by its (Context, IAttributeSet) constructor.</summary>
		public static View CreateView (LayoutInflater inflater, View parent, string name, Util.IAttributeSet attrs) =>
			inflater.CreateViewFromTag (parent, name, attrs);

		// ---- the device starts activities through these ----

		/// <summary>The activity class marked [Activity (MainLauncher = true)] in the loaded assemblies.</summary>
		public static Type LauncherActivity () =>
			LoadedTypes ().FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t) && t.GetCustomAttribute<ActivityAttribute> (false)?.MainLauncher == true);

		/// <summary>The activity class an intent names: the type it was made with, else the loaded Activity class whose
		/// full name, or [Activity (Name)], is its component's class name; an intent that names none goes to the app's
		/// activity with an [IntentFilter] that takes it; null when there is none.</summary>
		public static Type ActivityType (Intent intent)
		{
			var component = intent?.Component;
			if (component == null)
				return intent == null ? null : LoadedTypes ().FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t)
					&& t.GetCustomAttributes<IntentFilterAttribute> (false).Any (f => Takes (f, intent)));
			if (component.Type != null)
				return component.Type;
			return LoadedTypes ().FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t)
				&& (t.FullName == component.ClassName || t.GetCustomAttribute<ActivityAttribute> (false)?.Name == component.ClassName));
		}

		// As the package manager matches an implicit intent to a filter: the filter names the intent's action and has the
		// DEFAULT category (startActivity asks for it); a filter with a data scheme takes only data of that scheme (and of
		// its host and path prefix, when named), one without takes only an intent without data.
		static bool Takes (IntentFilterAttribute filter, Intent intent)
		{
			if (filter.Actions?.Contains (intent.Action) != true || filter.Categories?.Contains ("android.intent.category.DEFAULT") != true)
				return false;
			var data = intent.Data;
			if (filter.DataScheme == null || data == null)
				return filter.DataScheme == null && data == null;
			return filter.DataScheme == data.Scheme
				&& (filter.DataHost == null || string.Equals (filter.DataHost, data.Host, StringComparison.OrdinalIgnoreCase))
				&& (filter.DataPathPrefix == null || data.Path?.StartsWith (filter.DataPathPrefix, StringComparison.Ordinal) == true);
		}

		// Every type of the loaded assemblies, the application's first; the assemblies the application references are
		// loaded first, as its package holds all its classes (a view named only in a layout is found).
		internal static IEnumerable<Type> LoadedTypes ()
		{
			var app = Application?.GetType ().Assembly;
			foreach (var reference in app?.GetReferencedAssemblies () ?? Array.Empty<AssemblyName> ())
				Assembly.Load (reference);
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ().OrderBy (a => a == app ? 0 : 1)) {
				Type [] types;
				try {
					types = assembly.GetTypes ();
				} catch (ReflectionTypeLoadException e) {
					types = e.Types.Where (t => t != null).ToArray ();
				}
				foreach (var type in types)
					yield return type;
			}
		}

		/// <summary>What an activity finished with, for the activity that started it for a result.</summary>
		public static (Result ResultCode, Intent Data) ResultOf (Activity activity) => (activity.ResultCode, activity.ResultData);

		// ---- used by the host classes ----

		/// <summary>Runs an action on the main thread's loop (inline when no loop is set).</summary>
		public static void RunOnMainThread (Action action)
		{
			if (action == null)
				return;
			var post = Post;
			if (post == null)
				action ();
			else
				post (action);
		}

		/// <summary>Runs an action on the main thread's loop after a delay; the returned timer stops it when disposed first.</summary>
		public static IDisposable RunOnMainThreadDelayed (Action action, long delayMillis)
		{
			if (delayMillis <= 0) {
				RunOnMainThread (action);
				return NothingPending.Instance;
			}
			Timer timer = null;
			timer = new Timer (_ => {
				timer?.Dispose ();
				RunOnMainThread (action);
			}, null, delayMillis, Timeout.Infinite);
			return timer;
		}

		sealed class NothingPending : IDisposable
		{
			public static readonly NothingPending Instance = new NothingPending ();

			public void Dispose ()
			{
			}
		}

		internal static void DialogShown (Dialog dialog)
		{
			lock (dialogs) {
				if (dialogs.Contains (dialog))
					return;
				dialogs.Add (dialog);
			}
			DialogChanged?.Invoke (dialog, true);
		}

		internal static void DialogDismissed (Dialog dialog)
		{
			lock (dialogs) {
				if (!dialogs.Remove (dialog))
					return;
			}
			DialogChanged?.Invoke (dialog, false);
		}

		/// <summary>The name of a resource id: the constant holding it in a loaded Resource class, else null.</summary>
		public static string ResourceName (int id)
		{
			var classes = ResourceClasses ();
			lock (resourceNames) {
				if (resourceNames.TryGetValue (id, out var name))
					return name;
			}
			var found = FindResourceName (classes, id);
			lock (resourceNames)
				resourceNames [id] = found;
			return found;
		}

		static readonly Dictionary<int, string> resourceNames = new Dictionary<int, string> ();

		/// <summary>The id of a resource by its type as Android names it ("drawable", "mipmap", "dimen", "string" …)
		/// and its name: the constant Resource.Type.name of a loaded Resource class, else 0.</summary>
		public static int ResourceId (string name, string type)
		{
			string nested;
			switch (type) {
			case "dimen": nested = "Dimension"; break;
			case "anim": nested = "Animation"; break;
			case "attr": nested = "Attribute"; break;
			case "bool": nested = "Boolean"; break;
			default: nested = char.ToUpperInvariant (type [0]) + type.Substring (1); break;
			}
			foreach (var type_ in ResourceClasses ()) {
				if (type_.Name != nested)
					continue;
				var field = type_.GetField (name, BindingFlags.Public | BindingFlags.Static);
				if (field != null && field.IsLiteral && field.FieldType == typeof (int))
					return (int) field.GetRawConstantValue ();
			}
			return 0;
		}

		// The classes nested in loaded Resource classes (Resource.Id, Resource.Layout …), the application's first;
		// found again (and names looked up again) when assemblies are added or the application is made.
		static Type [] resourceClasses;
		static (int, Assembly) resourceClassesKey;

		static Type [] ResourceClasses ()
		{
			var key = (AppDomain.CurrentDomain.GetAssemblies ().Length, Application?.GetType ().Assembly);
			lock (resourceNames) {
				if (resourceClasses != null && resourceClassesKey == key)
					return resourceClasses;
				resourceNames.Clear ();
				resourceClassesKey = key;
				return resourceClasses = LoadedTypes ().Where (t => t.DeclaringType != null && t.DeclaringType.Name == "Resource").ToArray ();
			}
		}

		static string FindResourceName (Type [] classes, int id)
		{
			foreach (var type in classes) {
				foreach (var field in type.GetFields (BindingFlags.Public | BindingFlags.Static)) {
					if (field.IsLiteral && field.FieldType == typeof (int) && (int) field.GetRawConstantValue () == id)
						return field.Name;
				}
			}
			return null;
		}
	}
}
