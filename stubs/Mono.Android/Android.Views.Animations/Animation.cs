// Stand-in for the Android host's Mono.Android surface (android.view.animation Animation, TranslateAnimation,
// Interpolator, AccelerateInterpolator). A view animation started on a view draws nothing here: it tells its
// start at once and its end when its duration has passed on the main thread's loop (DeviceHost).
using System;
using Android.Animation;
using Android.App;
using Android.Runtime;
using Java.Interop;

namespace Android.Views.Animations
{
	[Register ("android/view/animation/Interpolator", "", "Android.Views.Animations.IInterpolatorInvoker")]
	public partial interface IInterpolator : ITimeInterpolator
	{
	}

	[Register ("android/view/animation/AccelerateInterpolator", DoNotGenerateAcw = true)]
	public partial class AccelerateInterpolator : Java.Lang.Object, IInterpolator
	{
		readonly float factor = 1f;

		public AccelerateInterpolator ()
		{
		}

		public AccelerateInterpolator (float factor)
		{
			this.factor = factor;
		}

		protected AccelerateInterpolator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual float GetInterpolation (float input) => factor == 1f ? input * input : (float) Math.Pow (input, 2 * factor);
	}

	[Register ("android/view/animation/Animation", DoNotGenerateAcw = true)]
	public abstract partial class Animation : Java.Lang.Object
	{
		IDisposable pending;

		protected Animation ()
		{
		}

		protected Animation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual long Duration { get; set; }

		public virtual long StartOffset { get; set; }

		public virtual bool FillAfter { get; set; }

		public bool HasStarted { get; private set; }

		public bool HasEnded { get; private set; }

		public event EventHandler<AnimationStartEventArgs> AnimationStart;
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		internal void StartOn (View view)
		{
			Stop ();
			HasStarted = true;
			HasEnded = false;
			AnimationStart?.Invoke (this, new AnimationStartEventArgs (this));
			pending = DeviceHost.RunOnMainThreadDelayed (() => {
				pending = null;
				if (view.Animation != this)
					return;
				HasEnded = true;
				view.Animation = null;
				AnimationEnd?.Invoke (this, new AnimationEndEventArgs (this));
			}, StartOffset + Duration);
		}

		internal void Stop ()
		{
			pending?.Dispose ();
			pending = null;
		}

		/// <summary>
		/// Cancel only drops the pending end here, so HasEnded stays false and AnimationEnd is
		/// never raised, unlike Android, where cancelling a started animation fires its end
		/// listener.
		/// </summary>
		public virtual void Cancel () => Stop ();

		public partial class AnimationStartEventArgs : EventArgs
		{
			public AnimationStartEventArgs (Animation animation)
			{
				Animation = animation;
			}

			public Animation Animation { get; }
		}

		public partial class AnimationEndEventArgs : EventArgs
		{
			public AnimationEndEventArgs (Animation animation)
			{
				Animation = animation;
			}

			public Animation Animation { get; }
		}
	}

	[Register ("android/view/animation/TranslateAnimation", DoNotGenerateAcw = true)]
	public partial class TranslateAnimation : Animation
	{
		public TranslateAnimation (float fromXDelta, float toXDelta, float fromYDelta, float toYDelta)
		{
			FromXDelta = fromXDelta;
			ToXDelta = toXDelta;
			FromYDelta = fromYDelta;
			ToYDelta = toYDelta;
		}

		protected TranslateAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public float FromXDelta { get; }
		public float ToXDelta { get; }
		public float FromYDelta { get; }
		public float ToYDelta { get; }
	}
}
