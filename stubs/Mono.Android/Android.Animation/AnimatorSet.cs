// Stand-in for the Android host's Mono.Android surface (android.animation.AnimatorSet): runs its animators
// together (or one after another) and ends when the last of them has ended.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Animation
{
	[Register ("android/animation/AnimatorSet", DoNotGenerateAcw = true)]
	public sealed partial class AnimatorSet : Animator
	{
		readonly List<Animator> together = new List<Animator> ();

		public AnimatorSet ()
		{
		}

		internal AnimatorSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public void PlayTogether (params Animator [] items)
		{
			foreach (var item in items)
				if (item != null)
					together.Add (item);
		}

		public void PlaySequentially (params Animator [] items)
		{
			Animator previous = null;
			long delay = 0;
			foreach (var item in items.Where (i => i != null)) {
				delay += previous == null ? 0 : previous.StartDelay + previous.Duration;
				// Changes the child's own StartDelay, and the change stays after the set has run;
				// Android's AnimatorSet leaves its children's delays as they were set and does the
				// ordering itself.
				item.StartDelay += delay;
				together.Add (item);
				previous = item;
			}
		}

		public IList<Animator> ChildAnimations => together.ToList ();

		public override AnimatorSet SetDuration (long duration)
		{
			Duration = duration;
			foreach (var a in together)
				a.SetDuration (duration);
			return this;
		}

		public override void SetInterpolator (ITimeInterpolator value)
		{
			foreach (var a in together)
				a.SetInterpolator (value);
		}

		// The set runs as long as its longest child.
		public override void Start ()
		{
			Duration = together.Count == 0 ? 0 : together.Max (a => a.StartDelay + a.Duration);
			base.Start ();
		}

		private protected override void OnStarted ()
		{
			foreach (var a in together)
				a.Start ();
		}

		private protected override void OnFinished ()
		{
			foreach (var a in together)
				if (a.IsStarted)
					a.End ();
		}

		public override void Cancel ()
		{
			foreach (var a in together)
				a.Cancel ();
			base.Cancel ();
		}
	}
}
