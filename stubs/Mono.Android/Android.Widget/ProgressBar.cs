// Stand-in for the Android host's Mono.Android surface (android.widget.ProgressBar): keeps its progress (held
// within 0..Max), maximum and whether it is indeterminate.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/ProgressBar", DoNotGenerateAcw = true)]
	public partial class ProgressBar : Views.View
	{
		int progress;
		int max = 100;

		public ProgressBar (Context context) : base (context) { }
		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ProgressBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public ProgressBar (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected ProgressBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual int Progress {
			get => progress;
			set => SetProgress (value, false);
		}

		public virtual int Max {
			get => max;
			set {
				max = Math.Max (0, value);
				if (progress > max)
					progress = max;
			}
		}

		public virtual bool Indeterminate { get; set; }

		public virtual ColorStateList ProgressTintList { get; set; }

		public virtual ColorStateList IndeterminateTintList { get; set; }

		public virtual void SetProgress (int progress, bool animate) => SetProgress (progress, animate, false);

		// fromUser: the progress moved under the user's finger (a seek bar's drag).
		private protected void SetProgress (int progress, bool animate, bool fromUser)
		{
			int held = Math.Min (Math.Max (progress, 0), max);
			if (held == this.progress)
				return;
			this.progress = held;
			OnProgressRefresh (held, fromUser);
		}

		// What a seek bar tells its listener of.
		private protected virtual void OnProgressRefresh (int progress, bool fromUser)
		{
		}
	}
}
