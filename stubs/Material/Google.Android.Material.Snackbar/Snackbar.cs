// Stand-in for the Material Components binding (com.google.android.material.snackbar.Snackbar): a short message
// at the bottom of the screen; the device shows it on its console as "[device] snackbar: TEXT".
using System;
using Android.Runtime;
using Android.Views;

namespace Google.Android.Material.Snackbar
{
	[Register ("com/google/android/material/snackbar/Snackbar", DoNotGenerateAcw = true)]
	public sealed partial class Snackbar : Java.Lang.Object
	{
		public const int LengthIndefinite = -2;
		public const int LengthShort = -1;
		public const int LengthLong = 0;

		Snackbar (View view, string text, int duration)
		{
			View = view;
			Text = text;
			Duration = duration;
		}

		internal Snackbar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public View View { get; }

		public string Text { get; }

		public int Duration { get; }

		public static Snackbar Make (View view, string text, int duration)
		{
			if (view == null)
				throw new Java.Lang.IllegalArgumentException ("No suitable parent found from the given view. Please provide a valid view.");
			return new Snackbar (view, text, duration);
		}

		public static Snackbar Make (View view, int resId, int duration) => Make (view, view?.Context.GetString (resId), duration);

		public void Show () => Console.WriteLine ($"[device] snackbar: {Text}");
	}
}
