// Stand-in for the Android host's Mono.Android surface (android.widget.AbsSeekBar and SeekBar): a progress bar
// the user drags; a change of progress tells the listener and the ProgressChanged handlers.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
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
