// Stand-in for the Android host's Mono.Android surface (android.view.inputmethod.InputMethodManager, ImeAction
// and the show/hide flags): the device has no soft keyboard, so showing and hiding it only keep whether it is up.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Views.InputMethods
{
	[Flags]
	public enum ImeAction
	{
		Unspecified = 0,
		ImeNull = 0,
		None = 1,
		Go = 2,
		Search = 3,
		Send = 4,
		Next = 5,
		Done = 6,
		Previous = 7,
		ImeMaskAction = 255,
	}

	[Flags]
	public enum ShowFlags
	{
		None = 0,
		Implicit = 1,
		Forced = 2,
	}

	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}

	[Register ("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
	public sealed partial class InputMethodManager : Java.Lang.Object
	{
		internal InputMethodManager ()
		{
		}

		internal InputMethodManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public bool IsAcceptingText { get; private set; }

		public bool ShowSoftInput (View view, ShowFlags flags)
		{
			IsAcceptingText = view != null;
			return IsAcceptingText;
		}

		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags)
		{
			bool wasUp = IsAcceptingText;
			IsAcceptingText = false;
			return wasUp;
		}

		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags) => IsAcceptingText = !IsAcceptingText;
	}
}
