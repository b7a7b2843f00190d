// Stand-in for the Android host's Mono.Android surface (android.widget.AbsSeekBar and SeekBar): a progress bar
// the user drags; a change of progress tells the listener and the ProgressChanged handlers. The device drags it
// with PerformDrag: the finger's touches go through DispatchTouchEvent (a touch listener may take them); the bar
// tracks a touch it gets (the listener hears of its start and stop) and moves to the progress as from the user.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;

namespace Android.Widget
{
	[Register ("android/widget/AbsSeekBar", DoNotGenerateAcw = true)]
	public abstract partial class AbsSeekBar : ProgressBar
	{
		protected AbsSeekBar (Context context) : base (context) { }
		protected AbsSeekBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AbsSeekBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AbsSeekBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/SeekBar", DoNotGenerateAcw = true)]
	public partial class SeekBar : AbsSeekBar
	{
		IOnSeekBarChangeListener listener;

		public SeekBar (Context context) : base (context) { }
		public SeekBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public SeekBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected SeekBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public void SetOnSeekBarChangeListener (IOnSeekBarChangeListener l) => listener = l;

		bool tracking;
		int dragTo = -1;

		// A finger put down on the bar, moved to where the progress is the given one, and lifted (the device lays nothing
		// out, so it names the progress rather than a point). True when the bar tracked the touch.
		public bool PerformDrag (int progress)
		{
			long now = System.Environment.TickCount64;
			dragTo = progress;
			try {
				DispatchTouchEvent (MotionEvent.Obtain (now, now, MotionEventActions.Down, 0, 0, 0));
				bool tracked = tracking;
				DispatchTouchEvent (MotionEvent.Obtain (now, now, MotionEventActions.Move, 0, 0, 0));
				DispatchTouchEvent (MotionEvent.Obtain (now, now, MotionEventActions.Up, 0, 0, 0));
				return tracked;
			} finally {
				dragTo = -1;
			}
		}

		public override bool OnTouchEvent (MotionEvent e)
		{
			if (!Enabled)
				return false;
			switch (e.ActionMasked) {
			case MotionEventActions.Down:
				tracking = true;
				listener?.OnStartTrackingTouch (this);
				break;
			case MotionEventActions.Move when tracking && dragTo >= 0:
				SetProgress (dragTo, false, true);
				break;
			case MotionEventActions.Up:
			case MotionEventActions.Cancel:
				if (tracking) {
					tracking = false;
					listener?.OnStopTrackingTouch (this);
				}
				break;
			}
			return true;
		}

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

		private protected override void OnProgressRefresh (int progress, bool fromUser)
		{
			listener?.OnProgressChanged (this, progress, fromUser);
			ProgressChanged?.Invoke (this, new ProgressChangedEventArgs (this, progress, fromUser));
		}

		[Register ("android/widget/SeekBar$OnSeekBarChangeListener", "", "Android.Widget.SeekBar/IOnSeekBarChangeListenerInvoker")]
		public partial interface IOnSeekBarChangeListener : IJavaObject, IJavaPeerable
		{
			void OnProgressChanged (SeekBar seekBar, int progress, bool fromUser);
			void OnStartTrackingTouch (SeekBar seekBar);
			void OnStopTrackingTouch (SeekBar seekBar);
		}

		public partial class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs (SeekBar seekBar, int progress, bool fromUser)
			{
				SeekBar = seekBar;
				Progress = progress;
				FromUser = fromUser;
			}

			public SeekBar SeekBar { get; }
			public int Progress { get; }
			public bool FromUser { get; }
		}
	}
}
