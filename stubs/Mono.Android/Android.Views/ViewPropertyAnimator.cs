// Stand-in for the Android host's Mono.Android surface (android.view.ViewPropertyAnimator): View.Animate()'s
// fluent animator. Like Android it starts by itself on the next turn of the main thread's loop (or at Start);
// the properties asked for reach their values when the delay and duration have passed, then the end action
// and listener run. Cancel stops it where it is.
using System;
using System.Collections.Generic;
using Android.Animation;
using Android.App;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/ViewPropertyAnimator", DoNotGenerateAcw = true)]
	public partial class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		readonly List<Action<View>> changes = new List<Action<View>> ();
		Java.Lang.IRunnable endAction, startAction;
		Animator.IAnimatorListener listener;
		long duration = 300, startDelay;
		bool scheduled;
		int generation;

		internal ViewPropertyAnimator (View view)
		{
			this.view = view;
		}

		protected ViewPropertyAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		ViewPropertyAnimator Change (Action<View> change)
		{
			changes.Add (change);
			Schedule ();
			return this;
		}

		public ViewPropertyAnimator Alpha (float value) => Change (v => v.Alpha = value);
		public ViewPropertyAnimator TranslationX (float value) => Change (v => v.TranslationX = value);
		public ViewPropertyAnimator TranslationY (float value) => Change (v => v.TranslationY = value);
		public ViewPropertyAnimator ScaleX (float value) => Change (v => v.ScaleX = value);
		public ViewPropertyAnimator ScaleY (float value) => Change (v => v.ScaleY = value);
		public ViewPropertyAnimator Rotation (float value) => Change (v => v.Rotation = value);

		public ViewPropertyAnimator SetDuration (long duration)
		{
			this.duration = duration;
			return this;
		}

		public ViewPropertyAnimator SetStartDelay (long startDelay)
		{
			this.startDelay = startDelay;
			return this;
		}

		/// <summary>
		/// The interpolator is ignored: the properties jump to their end values once the delay and
		/// duration pass, where Android eases them over the duration.
		/// </summary>
		public ViewPropertyAnimator SetInterpolator (ITimeInterpolator interpolator) => this;

		public ViewPropertyAnimator SetListener (Animator.IAnimatorListener listener)
		{
			this.listener = listener;
			return this;
		}

		public ViewPropertyAnimator WithEndAction (Java.Lang.IRunnable runnable)
		{
			endAction = runnable;
			return this;
		}

		public ViewPropertyAnimator WithStartAction (Java.Lang.IRunnable runnable)
		{
			startAction = runnable;
			return this;
		}

		public void Start ()
		{
			generation++;
			scheduled = false;
			Run (generation);
		}

		public void Cancel ()
		{
			// No listener is told here, while Android's cancel calls onAnimationCancel and then
			// onAnimationEnd.
			generation++;
			scheduled = false;
			changes.Clear ();
			endAction = startAction = null;
		}

		void Schedule ()
		{
			if (scheduled)
				return;
			scheduled = true;
			int g = generation;
			DeviceHost.RunOnMainThread (() => {
				if (g == generation && scheduled) {
					scheduled = false;
					Run (g);
				}
			});
		}

		void Run (int g)
		{
			var run = changes.ToArray ();
			var end = endAction;
			var l = listener;
			changes.Clear ();
			endAction = null;
			startAction?.Run ();
			startAction = null;
			DeviceHost.RunOnMainThreadDelayed (() => {
				if (g != generation)
					return;
				foreach (var change in run)
					change (view);
				l?.OnAnimationEnd (null);
				end?.Run ();
			}, startDelay + duration);
		}
	}
}
