// Stand-in for the Android host's Mono.Android surface (android.view.ViewGroup).
using System;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View
	{
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
