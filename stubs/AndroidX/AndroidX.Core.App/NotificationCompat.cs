// Stand-in for the AndroidX Core binding (androidx.core.app.NotificationCompat and its Builder).
using System;
using Android.Runtime;

namespace AndroidX.Core.App
{
	[Register ("androidx/core/app/NotificationCompat", DoNotGenerateAcw = true)]
	public partial class NotificationCompat : Java.Lang.Object
	{
		protected NotificationCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("androidx/core/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
		public partial class Builder : Java.Lang.Object
		{
			/// <summary>
			/// Unlike the AndroidX Builder, this one has no constructor taking a context, and no
			/// setters.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}
}
