// Stand-in for the Material Components binding (com.google.android.material.textfield.TextInputLayout and
// TextInputEditText): the layout keeps its hint and error and the edit field added to it.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;

namespace Google.Android.Material.TextField
{
	[Register ("com/google/android/material/textfield/TextInputLayout", DoNotGenerateAcw = true)]
	public partial class TextInputLayout : LinearLayout
	{
		string error;

		public TextInputLayout (Context context) : base (context) { Orientation = Orientation.Vertical; }
		public TextInputLayout (Context context, IAttributeSet attrs) : base (context, attrs) { Orientation = Orientation.Vertical; }
		public TextInputLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Orientation = Orientation.Vertical; }
		protected TextInputLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual EditText EditText { get; private set; }

		public virtual string Hint { get; set; }

		public virtual bool ErrorEnabled { get; set; }

		// Setting an error turns the error line on.
		public virtual string Error {
			get => ErrorEnabled ? error : null;
			set {
				error = value;
				if (!string.IsNullOrEmpty (value))
					ErrorEnabled = true;
			}
		}

		public override void OnViewAdded (View child)
		{
			base.OnViewAdded (child);
			// A second EditText is kept as a plain child and otherwise ignored; Material's
			// TextInputLayout throws an IllegalArgumentException when it is given a second one.
			if (child is EditText editText && EditText == null)
				EditText = editText;
		}

		public override void OnViewRemoved (View child)
		{
			base.OnViewRemoved (child);
			if (child == EditText)
				EditText = null;
		}
	}

	[Register ("com/google/android/material/textfield/TextInputEditText", DoNotGenerateAcw = true)]
	public partial class TextInputEditText : AppCompatEditText
	{
		public TextInputEditText (Context context) : base (context) { }
		public TextInputEditText (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public TextInputEditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected TextInputEditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
