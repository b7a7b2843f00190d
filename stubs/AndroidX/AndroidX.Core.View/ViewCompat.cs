// Stand-in for the AndroidX Core binding (androidx.core.view.ViewCompat): calls passed on to the view.
using System;
using Android.Runtime;

namespace AndroidX.Core.View
{
	[Register ("androidx/core/view/ViewCompat", DoNotGenerateAcw = true)]
	public partial class ViewCompat : Java.Lang.Object
	{
		protected ViewCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static void SetNestedScrollingEnabled (Android.Views.View view, bool enabled) => view.NestedScrollingEnabled = enabled;
	}
}
