// Stand-in for the Android host's Mono.Android surface (android.widget.AdapterView and its item click listener).
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace Android.Widget
{
	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract partial class AdapterView : ViewGroup
	{
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/widget/AdapterView$OnItemClickListener", "", "Android.Widget.AdapterView/IOnItemClickListenerInvoker")]
		public partial interface IOnItemClickListener : IJavaObject, IJavaPeerable
		{
			void OnItemClick (AdapterView parent, View view, int position, long id);
		}
	}
}
