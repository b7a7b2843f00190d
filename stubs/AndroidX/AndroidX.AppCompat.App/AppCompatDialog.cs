// Stand-in for the AndroidX AppCompat binding (androidx.appcompat.app.AppCompatDialog): the host's dialog under
// its AppCompat name, the base of Material's bottom sheet dialog.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatDialog", DoNotGenerateAcw = true)]
	public partial class AppCompatDialog : Dialog
	{
		public AppCompatDialog (Context context) : base (context) { }
		public AppCompatDialog (Context context, int theme) : base (context, theme) { }
		protected AppCompatDialog (Context context, bool cancelable, EventHandler cancelHandler) : base (context, cancelable, cancelHandler) { }
		protected AppCompatDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
