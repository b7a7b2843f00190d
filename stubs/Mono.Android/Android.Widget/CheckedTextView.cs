// Stand-in for the Android host's Mono.Android surface (android.widget.CheckedTextView): a text view that keeps
// a checked state.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/CheckedTextView", DoNotGenerateAcw = true)]
	public partial class CheckedTextView : TextView, ICheckable
	{
		public CheckedTextView (Context context) : base (context) { }
		public CheckedTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CheckedTextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected CheckedTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual bool Checked { get; set; }

		public virtual void Toggle () => Checked = !Checked;
	}
}
