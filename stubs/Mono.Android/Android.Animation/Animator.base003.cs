// Stand-in for the Android host's Mono.Android surface (android.animation.Animator's pause and resume): a paused
// animator keeps its state and does not end; resumed, it runs its whole duration again before it ends.
using Android.App;

namespace Android.Animation
{
	public abstract partial class Animator
	{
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
			if (RunsForever)
				return;
			pending = DeviceHost.RunOnMainThreadDelayed (() => {
				pending = null;
				if (IsStarted)
					Finish ();
			}, Duration);
		}
	}
}
