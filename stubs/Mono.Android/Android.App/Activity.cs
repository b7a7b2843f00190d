// Stand-in for the Android host's Mono.Android surface (android.app.Activity and Result). The device makes an
// activity with its parameterless constructor, sets its Intent and drives its life cycle through DeviceHost
// (Create, Start, Resume, Pause, Stop, Destroy, BackPressed, NewIntent, ActivityResult,
// RequestPermissionsResult). Its window holds the content view; starting, finishing and moving the task to the back
// go to the device.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		FirstUser = 1,
		Ok = -1,
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : ContextThemeWrapper
	{
		Window window;
		bool resumedOnce;

		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Intent Intent { get; set; }

		public Window Window => window ??= new Window (this);

		public LayoutInflater LayoutInflater => (LayoutInflater) GetSystemService (LayoutInflaterService);

		public Application Application => DeviceHost.Application;

		public override Context ApplicationContext => (Context) DeviceHost.Application ?? this;

		public string Title { get; set; }

		public bool IsFinishing { get; private set; }

		public bool IsDestroyed { get; private set; }

		// Whether this is the first activity of its task: the device knows its back stack.
		public bool IsTaskRoot => DeviceHost.IsTaskRoot?.Invoke (this) ?? true;

		// The result handed back to the activity that started this one for a result.
		internal Result ResultCode { get; private set; } = Result.Canceled;
		internal Intent ResultData { get; private set; }

		// ---- content ----

		public virtual void SetContentView (int layoutResID) => Window.SetContentView (layoutResID);

		public virtual void SetContentView (View view) => Window.SetContentView (view);

		public virtual void SetContentView (View view, ViewGroup.LayoutParams @params) => Window.SetContentView (view, @params);

		public View FindViewById (int id) => Window.FindViewById (id);

		public T FindViewById<T> (int id) where T : View => Window.FindViewById (id) as T;

		public View CurrentFocus => Window.CurrentFocus;

		public void RunOnUiThread (Action action)
		{
			if (DeviceHost.IsMainThread)
				action ();
			else
				DeviceHost.RunOnMainThread (action);
		}

		public void RunOnUiThread (Java.Lang.IRunnable action) => RunOnUiThread (action.Run);

		// ---- starting and finishing ----

		public override void StartActivity (Intent intent) => DeviceHost.StartActivity?.Invoke (this, intent, null);

		public virtual void StartActivityForResult (Intent intent, int requestCode) => DeviceHost.StartActivity?.Invoke (this, intent, requestCode);

		public void StartActivityForResult (Type activityType, int requestCode) => StartActivityForResult (new Intent (this, activityType), requestCode);

		public void SetResult (Result resultCode) => SetResult (resultCode, null);

		public void SetResult (Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			DeviceHost.Finish?.Invoke (this);
		}

		public virtual void FinishAffinity ()
		{
			IsFinishing = true;
			if (DeviceHost.FinishAffinity != null)
				DeviceHost.FinishAffinity (this);
			else
				DeviceHost.Finish?.Invoke (this);
		}

		// The activity's task goes to the background, as with the home key (the app calls it from any activity).
		public bool MoveTaskToBack (bool nonRoot)
		{
			DeviceHost.MoveTaskToBack?.Invoke (this);
			return true;
		}

		public virtual void OverridePendingTransition (int enterAnim, int exitAnim)
		{
		}

		// ---- life cycle: overridden by the app, called by the device through DeviceHost ----

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnPostCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnRestart ()
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnPostResume ()
		{
		}

		protected virtual void OnPause ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		protected virtual void OnDestroy ()
		{
		}

		protected virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		protected virtual void OnNewIntent (Intent intent)
		{
		}

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, Permission [] grantResults)
		{
		}

		public virtual void OnBackPressed ()
		{
			Finish ();
		}

		public virtual void OnWindowFocusChanged (bool hasFocus)
		{
		}

		bool started;

		internal void PerformCreate (Bundle savedInstanceState)
		{
			OnCreate (savedInstanceState);
			DeviceHost.Application?.DispatchActivityCreated (this, savedInstanceState);
			OnPostCreate (savedInstanceState);
		}

		internal void PerformStart ()
		{
			if (started)
				OnRestart ();
			started = true;
			OnStart ();
			DeviceHost.Application?.DispatchActivityStarted (this);
		}

		// The window is shown (its views attached) once the activity first resumes.
		internal void PerformResume ()
		{
			OnResume ();
			DeviceHost.Application?.DispatchActivityResumed (this);
			OnPostResume ();
			if (!resumedOnce) {
				resumedOnce = true;
				Window.Attach ();
			}
			OnWindowFocusChanged (true);
		}

		internal void PerformPause ()
		{
			OnPause ();
			DeviceHost.Application?.DispatchActivityPaused (this);
		}

		internal void PerformStop ()
		{
			OnStop ();
			DeviceHost.Application?.DispatchActivityStopped (this);
		}

		internal void PerformDestroy ()
		{
			IsDestroyed = true;
			OnDestroy ();
			Window.Detach ();
			DeviceHost.Application?.DispatchActivityDestroyed (this);
		}

		internal void PerformBackPressed () => OnBackPressed ();

		internal void PerformNewIntent (Intent intent) => OnNewIntent (intent);

		internal void PerformActivityResult (int requestCode, Result resultCode, Intent data) => OnActivityResult (requestCode, resultCode, data);

		internal void PerformRequestPermissionsResult (int requestCode, string [] permissions, Permission [] grantResults) =>
			OnRequestPermissionsResult (requestCode, permissions, grantResults);
	}
}
