// Stand-in for the Android host's Mono.Android surface (android.transition Transition, TransitionSet,
// AutoTransition, TransitionManager): the device draws no frames, so the changes made after
// BeginDelayedTransition simply show as they are made.
using System;
using Android.Runtime;
using Android.Views;

namespace Android.Transitions
{
	[Register ("android/transition/Transition", DoNotGenerateAcw = true)]
	public abstract partial class Transition : Java.Lang.Object
	{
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
	}

	[Register ("android/transition/TransitionSet", DoNotGenerateAcw = true)]
	public partial class TransitionSet : Transition
	{
		public TransitionSet ()
		{
		}

		protected TransitionSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public override TransitionSet SetDuration (long duration)
		{
			base.SetDuration (duration);
			return this;
		}
	}

	[Register ("android/transition/AutoTransition", DoNotGenerateAcw = true)]
	public partial class AutoTransition : TransitionSet
	{
		/// <summary>
		/// This auto transition holds no child transitions, unlike Android's, which fades out,
		/// changes bounds and fades in, in sequence.
		/// </summary>
		public AutoTransition ()
		{
		}

		protected AutoTransition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/transition/TransitionManager", DoNotGenerateAcw = true)]
	public partial class TransitionManager : Java.Lang.Object
	{
		public TransitionManager ()
		{
		}

		protected TransitionManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static void BeginDelayedTransition (ViewGroup sceneRoot)
		{
		}

		public static void BeginDelayedTransition (ViewGroup sceneRoot, Transition transition)
		{
		}
	}
}
