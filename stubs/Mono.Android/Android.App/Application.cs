// Stand-in for the Android host's Mono.Android surface (android.app.Application and its activity life-cycle
// callbacks). The device creates the one application (with either constructor) and calls OnCreate; the first
// one made is Application.Context and DeviceHost.Application.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Android.App
{
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public partial class Application : ContextWrapper
	{
		readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks> ();

		public Application ()
			: base ((Context) null)
		{
			// Only the first Application made, by either constructor, becomes
			// DeviceHost.Application and so Application.Context; on Android the runtime sets the
			// process's application context itself when it creates the app.
			DeviceHost.Application ??= this;
		}

		protected Application (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
			DeviceHost.Application ??= this;
		}

		public static Context Context => DeviceHost.Application;

		public override Context ApplicationContext => this;

		public virtual void OnCreate ()
		{
		}

		public virtual void OnTerminate ()
		{
		}

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
		{
			lock (callbacks)
				callbacks.Add (callback);
		}

		public void UnregisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
		{
			lock (callbacks)
				callbacks.Remove (callback);
		}

		IActivityLifecycleCallbacks [] Callbacks ()
		{
			lock (callbacks)
				return callbacks.ToArray ();
		}

		internal void DispatchActivityCreated (Activity activity, Bundle savedInstanceState)
		{
			foreach (var c in Callbacks ())
				c.OnActivityCreated (activity, savedInstanceState);
		}

		internal void DispatchActivityStarted (Activity activity)
		{
			foreach (var c in Callbacks ())
				c.OnActivityStarted (activity);
		}

		internal void DispatchActivityResumed (Activity activity)
		{
			foreach (var c in Callbacks ())
				c.OnActivityResumed (activity);
		}

		internal void DispatchActivityPaused (Activity activity)
		{
			foreach (var c in Callbacks ())
				c.OnActivityPaused (activity);
		}

		internal void DispatchActivityStopped (Activity activity)
		{
			foreach (var c in Callbacks ())
				c.OnActivityStopped (activity);
		}

		internal void DispatchActivityDestroyed (Activity activity)
		{
			foreach (var c in Callbacks ())
				c.OnActivityDestroyed (activity);
		}

		[Register ("android/app/Application$ActivityLifecycleCallbacks", "", "Android.App.Application/IActivityLifecycleCallbacksInvoker")]
		public partial interface IActivityLifecycleCallbacks : IJavaObject, IJavaPeerable
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityDestroyed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityStarted (Activity activity);
			void OnActivityStopped (Activity activity);
		}
	}
}
