// Stand-in for the AndroidX Transition binding (androidx.transition.Transition, TransitionSet, AutoTransition,
// TransitionManager). Nothing is animated: a delayed transition ends at once, on the main loop after the
// changes the caller makes next, and its listeners hear of its start and end.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace AndroidX.Transitions
{
	[Register ("androidx/transition/Transition", DoNotGenerateAcw = true)]
	public abstract partial class Transition : Java.Lang.Object
	{
		readonly List<ITransitionListener> listeners = new List<ITransitionListener> ();
		readonly List<int> targetIds = new List<int> ();

		protected Transition ()
		{
		}

		protected Transition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual long Duration { get; private set; } = -1;

		public virtual Transition SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}

		public virtual Transition AddTarget (int targetId)
		{
			if (targetId != 0)
				targetIds.Add (targetId);
			return this;
		}

		public virtual Transition AddListener (ITransitionListener listener)
		{
			listeners.Add (listener);
			return this;
		}

		internal void Run ()
		{
			foreach (var l in listeners.ToArray ())
				l.OnTransitionStart (this);
			foreach (var l in listeners.ToArray ())
				l.OnTransitionEnd (this);
		}

		[Register ("androidx/transition/Transition$TransitionListener", "", "AndroidX.Transitions.Transition/ITransitionListenerInvoker")]
		public partial interface ITransitionListener : IJavaObject, IJavaPeerable
		{
			void OnTransitionCancel (Transition transition);
			void OnTransitionEnd (Transition transition);
			void OnTransitionPause (Transition transition);
			void OnTransitionResume (Transition transition);
			void OnTransitionStart (Transition transition);
		}
	}

	[Register ("androidx/transition/TransitionSet", DoNotGenerateAcw = true)]
	public partial class TransitionSet : Transition
	{
		public TransitionSet ()
		{
		}

		protected TransitionSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("androidx/transition/AutoTransition", DoNotGenerateAcw = true)]
	public partial class AutoTransition : TransitionSet
	{
		/// <summary>
		/// This AutoTransition holds no child transitions, while in AndroidX it is a sequence of
		/// fade-out, change-bounds and fade-in.
		/// </summary>
		public AutoTransition ()
		{
		}

		protected AutoTransition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("androidx/transition/TransitionManager", DoNotGenerateAcw = true)]
	public partial class TransitionManager : Java.Lang.Object
	{
		public TransitionManager ()
		{
		}

		protected TransitionManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static void BeginDelayedTransition (ViewGroup sceneRoot, Transition transition)
		{
			if (sceneRoot == null || transition == null)
				return;
			// A null transition is ignored here, where AndroidX falls back to its default
			// AutoTransition; the run is also queued whether or not the root has been laid out,
			// which AndroidX requires.
			DeviceHost.RunOnMainThread (transition.Run);
		}
	}
}
