// Stand-in for the Android host's Mono.Android surface (android.animation.Animator, its listener, the listener
// adapter and TimeInterpolator). The device draws no frames: a started animator shows its first value at once
// and its last one when its delay and duration have passed on the main thread's loop (DeviceHost), then ends;
// Cancel stops it where it is, End jumps to the last value. A paused animator keeps its state and does not end;
// resumed, it runs its whole duration again before it ends.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Java.Interop;

namespace Android.Animation
{
	[Register ("android/animation/TimeInterpolator", "", "Android.Animation.ITimeInterpolatorInvoker")]
	public partial interface ITimeInterpolator : IJavaObject, IJavaPeerable
	{
		float GetInterpolation (float input);
	}

	[Register ("android/animation/Animator", DoNotGenerateAcw = true)]
	public abstract class Animator : Java.Lang.Object
	{
		readonly List<IAnimatorListener> listeners = new List<IAnimatorListener> ();
		IDisposable pending;

		protected Animator ()
		{
		}

		protected Animator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual long Duration { get; set; } = 300;

		public virtual long StartDelay { get; set; }

		public virtual bool IsRunning => IsStarted;

		public virtual bool IsStarted { get; private set; }

		public abstract Animator SetDuration (long duration);

		public virtual void SetInterpolator (ITimeInterpolator value)
		{
		}

		public virtual void SetTarget (Java.Lang.Object target)
		{
		}

		public void AddListener (IAnimatorListener listener)
		{
			if (listener != null)
				listeners.Add (listener);
		}

		public void RemoveListener (IAnimatorListener listener) => listeners.Remove (listener);

		public void RemoveAllListeners ()
		{
			listeners.Clear ();
			AnimationStart = null;
			AnimationEnd = null;
			AnimationCancel = null;
			AnimationRepeat = null;
		}

		public event EventHandler AnimationStart;
		public event EventHandler AnimationEnd;
		public event EventHandler AnimationCancel;
		public event EventHandler AnimationRepeat;

		public virtual void Start ()
		{
			if (IsStarted)
				Cancel ();
			IsStarted = true;
			foreach (var l in listeners.ToArray ())
				l.OnAnimationStart (this);
			AnimationStart?.Invoke (this, EventArgs.Empty);
			OnStarted ();
			FinishAfter (StartDelay + Duration);
		}

		public virtual void Cancel ()
		{
			if (!IsStarted)
				return;
			pending?.Dispose ();
			pending = null;
			foreach (var l in listeners.ToArray ())
				l.OnAnimationCancel (this);
			AnimationCancel?.Invoke (this, EventArgs.Empty);
			Ended ();
		}

		public virtual void End ()
		{
			if (!IsStarted)
				Start ();
			pending?.Dispose ();
			pending = null;
			Finish ();
		}

		public virtual bool IsPaused { get; private set; }

		public virtual void Pause ()
		{
			if (!IsStarted || IsPaused)
				return;
			IsPaused = true;
			pending?.Dispose ();
			pending = null;
		}

		public virtual void Resume ()
		{
			if (!IsPaused)
				return;
			IsPaused = false;
			FinishAfter (Duration);
		}

		// The run ends on the main thread's loop once the delay has passed; one that runs forever does not end.
		void FinishAfter (long delay)
		{
			if (RunsForever)
				return;
			pending = DeviceHost.RunOnMainThreadDelayed (() => {
				pending = null;
				if (IsStarted)
					Finish ();
			}, delay);
		}

		void Finish ()
		{
			OnFinished ();
			Ended ();
		}

		void Ended ()
		{
			IsStarted = false;
			foreach (var l in listeners.ToArray ())
				l.OnAnimationEnd (this);
			AnimationEnd?.Invoke (this, EventArgs.Empty);
		}

		// What an animator shows when it starts and when it reaches its end.
		private protected virtual void OnStarted ()
		{
		}

		private protected virtual void OnFinished ()
		{
		}

		// An animator that repeats forever only ends when cancelled.
		private protected virtual bool RunsForever => false;

		[Register ("android/animation/Animator$AnimatorListener", "", "Android.Animation.Animator/IAnimatorListenerInvoker")]
		public partial interface IAnimatorListener : IJavaObject, IJavaPeerable
		{
			void OnAnimationCancel (Animator animation);
			void OnAnimationEnd (Animator animation);
			void OnAnimationRepeat (Animator animation);
			void OnAnimationStart (Animator animation);
		}
	}

	[Register ("android/animation/AnimatorListenerAdapter", DoNotGenerateAcw = true)]
	public abstract partial class AnimatorListenerAdapter : Java.Lang.Object, Animator.IAnimatorListener
	{
		protected AnimatorListenerAdapter ()
		{
		}

		protected AnimatorListenerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual void OnAnimationCancel (Animator animation)
		{
		}

		public virtual void OnAnimationEnd (Animator animation)
		{
		}

		public virtual void OnAnimationRepeat (Animator animation)
		{
		}

		public virtual void OnAnimationStart (Animator animation)
		{
		}
	}
}
