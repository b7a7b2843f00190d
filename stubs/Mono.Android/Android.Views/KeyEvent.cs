// Stand-in for the Android host's Mono.Android surface (android.view.KeyEvent, Keycode, KeyEventActions).
using System;
using Android.Runtime;

namespace Android.Views
{
	/// <summary>
	/// Only four Android key codes are declared, with the platform's values.
	/// </summary>
	public enum Keycode
	{
		Unknown = 0,
		Back = 4,
		Enter = 66,
		Del = 67,
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
	}

	[Register ("android/view/KeyEvent", DoNotGenerateAcw = true)]
	public partial class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		protected KeyEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public KeyEventActions Action { get; }

		public Keycode KeyCode { get; }
	}
}
