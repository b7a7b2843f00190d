// Stand-in for the AndroidX Core binding (androidx.core.content.ContextCompat): resources read through the
// context's (the host's) Resources.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace AndroidX.Core.Content
{
	[Register ("androidx/core/content/ContextCompat", DoNotGenerateAcw = true)]
	public partial class ContextCompat : Java.Lang.Object
	{
		protected ContextCompat ()
		{
		}

		protected ContextCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static Drawable GetDrawable (Context context, int id) => context.Resources.GetDrawable (id, null);

		public static string GetString (Context context, int resId) => context.Resources.GetString (resId);
	}
}
