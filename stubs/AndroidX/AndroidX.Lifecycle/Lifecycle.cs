// Stand-in for the AndroidX Lifecycle binding (androidx.lifecycle.Lifecycle with the event attributes that mark an
// observer's methods, LifecycleObserver, LifecycleOwner, LifecycleRegistry, ProcessLifecycleOwner). The
// process's lifecycle keeps its observers; the device tells it when the app comes to the foreground or goes
// to the background (ProcessLifecycleOwner.PerformStart / PerformStop), and each observer's methods marked
// [Lifecycle.Event.OnStart] / [Lifecycle.Event.OnStop] are called. An observer added while the app is
// started hears OnStart at once, as it would catch up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Lifecycle
{
	[Register ("androidx/lifecycle/LifecycleObserver", "", "AndroidX.Lifecycle.ILifecycleObserverInvoker")]
	public partial interface ILifecycleObserver : IJavaObject, IJavaPeerable
	{
	}

	[Register ("androidx/lifecycle/LifecycleOwner", "", "AndroidX.Lifecycle.ILifecycleOwnerInvoker")]
	public partial interface ILifecycleOwner : IJavaObject, IJavaPeerable
	{
		Lifecycle Lifecycle { get; }
	}

	[Register ("androidx/lifecycle/Lifecycle", DoNotGenerateAcw = true)]
	public abstract partial class Lifecycle : Java.Lang.Object
	{
		protected Lifecycle ()
		{
		}

		protected Lifecycle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract void AddObserver (ILifecycleObserver observer);

		public abstract void RemoveObserver (ILifecycleObserver observer);

		[Register ("androidx/lifecycle/Lifecycle$Event", DoNotGenerateAcw = true)]
		public sealed partial class Event : Java.Lang.Object
		{
			Event ()
			{
			}

			// Marks an observer's method called when the owner starts.
			[AttributeUsage (AttributeTargets.Method)]
			public sealed partial class OnStartAttribute : Attribute
			{
			}

			// Marks an observer's method called when the owner stops.
			[AttributeUsage (AttributeTargets.Method)]
			public sealed partial class OnStopAttribute : Attribute
			{
			}
		}
	}

	[Register ("androidx/lifecycle/LifecycleRegistry", DoNotGenerateAcw = true)]
	public partial class LifecycleRegistry : Lifecycle
	{
		readonly List<ILifecycleObserver> observers = new List<ILifecycleObserver> ();
		readonly ILifecycleOwner owner;

		public LifecycleRegistry (ILifecycleOwner provider)
		{
			owner = provider;
		}

		protected LifecycleRegistry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public bool IsStarted { get; private set; }

		public override void AddObserver (ILifecycleObserver observer)
		{
			lock (observers) {
				if (observer == null || observers.Contains (observer))
					return;
				observers.Add (observer);
			}
			if (IsStarted)
				Call (observer, typeof (Event.OnStartAttribute));
		}

		public override void RemoveObserver (ILifecycleObserver observer)
		{
			lock (observers)
				observers.Remove (observer);
		}

		// The owner started (true) or stopped (false): each observer's marked methods are called; a repeat is ignored.
		public void SetStarted (bool started)
		{
			if (IsStarted == started)
				return;
			IsStarted = started;
			ILifecycleObserver [] current;
			lock (observers)
				current = observers.ToArray ();
			var marker = started ? typeof (Event.OnStartAttribute) : typeof (Event.OnStopAttribute);
			foreach (var observer in current)
				Call (observer, marker);
		}

		void Call (ILifecycleObserver observer, Type marker)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			// A marked method takes nothing or the owner.
			foreach (var method in observer.GetType ().GetMethods (flags).Where (m => m.IsDefined (marker, true))) {
				var parameters = method.GetParameters ();
				try {
					method.Invoke (observer, parameters.Length == 0 ? null : new object [] { owner });
				} catch (TargetInvocationException e) when (e.InnerException != null) {
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				}
			}
		}
	}

	[Register ("androidx/lifecycle/ProcessLifecycleOwner", DoNotGenerateAcw = true)]
	public partial class ProcessLifecycleOwner : Java.Lang.Object, ILifecycleOwner
	{
		static readonly ProcessLifecycleOwner instance = new ProcessLifecycleOwner ();

		readonly LifecycleRegistry registry;

		ProcessLifecycleOwner ()
		{
			registry = new LifecycleRegistry (this);
		}

		protected ProcessLifecycleOwner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static ILifecycleOwner Get () => instance;

		public Lifecycle Lifecycle => registry;

		// Called by the device: the app's first activity started (it came to the foreground).
		public static void PerformStart () => instance.registry.SetStarted (true);

		// Called by the device: the app's last activity stopped (it went to the background).
		public static void PerformStop () => instance.registry.SetStarted (false);
	}
}
