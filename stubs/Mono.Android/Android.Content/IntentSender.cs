// Stand-in for the Android host's Mono.Android surface (android.content.IntentSender and its SendIntentException).
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/IntentSender", DoNotGenerateAcw = true)]
	public sealed partial class IntentSender : Java.Lang.Object
	{
		internal IntentSender (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/content/IntentSender$SendIntentException", DoNotGenerateAcw = true)]
		public partial class SendIntentException : Android.Util.AndroidException
		{
			public SendIntentException () { }
			public SendIntentException (string name) : base (name) { }
			protected SendIntentException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}
}
