// Stand-in for the Android host's Mono.Android surface (android.view.View and its click and touch listeners).
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/view/View$OnClickListener", "", "Android.Views.View/IOnClickListenerInvoker")]
		public partial interface IOnClickListener : IJavaObject, IJavaPeerable
		{
			void OnClick (View v);
		}

		[Register ("android/view/View$OnTouchListener", "", "Android.Views.View/IOnTouchListenerInvoker")]
		public partial interface IOnTouchListener : IJavaObject, IJavaPeerable
		{
			bool OnTouch (View v, MotionEvent e);
		}
	}
}
