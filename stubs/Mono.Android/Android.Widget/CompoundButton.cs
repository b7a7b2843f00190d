// Stand-in for the Android host's Mono.Android surface (android.widget.CompoundButton, CheckBox, Switch,
// RadioButton): a two-state button, clickable by default, keeps Checked; changing it tells the listener and
// the CheckedChange handlers; a click toggles it first, as Android does.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Android.Widget
{
	[Register ("android/widget/CompoundButton", DoNotGenerateAcw = true)]
	public abstract partial class CompoundButton : Button, ICheckable
	{
		bool isChecked;
		bool broadcasting;
		IOnCheckedChangeListener onCheckedChangeListener;

		protected CompoundButton (Context context) : base (context) { }
		// From a layout: android:checked is read from the attributes.
		protected CompoundButton (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
			isChecked = AndroidAttribute (attrs, "checked") == "true";
		}

		/// <summary>
		/// defStyleAttr is dropped here, as is defStyleRes below; Android takes the button's
		/// default look from these styles.
		/// </summary>
		protected CompoundButton (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		protected CompoundButton (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }
		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				// A listener that sets Checked again is not told twice over.
				if (broadcasting)
					return;
				broadcasting = true;
				try {
					onCheckedChangeListener?.OnCheckedChanged (this, isChecked);
					CheckedChange?.Invoke (this, new CheckedChangeEventArgs (this, isChecked));
				} finally {
					broadcasting = false;
				}
			}
		}

		internal override bool ClickableByDefault => true;

		public virtual void Toggle () => Checked = !Checked;

		public override bool PerformClick ()
		{
			Toggle ();
			return base.PerformClick ();
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public virtual void SetOnCheckedChangeListener (IOnCheckedChangeListener listener) => onCheckedChangeListener = listener;

		/// <summary>
		/// Only kept here, and nothing reads it; Android tints the button drawable with it.
		/// </summary>
		public virtual ColorStateList ButtonTintList { get; set; }

		[Register ("android/widget/CompoundButton$OnCheckedChangeListener", "", "Android.Widget.CompoundButton/IOnCheckedChangeListenerInvoker")]
		public partial interface IOnCheckedChangeListener : IJavaObject, IJavaPeerable
		{
			void OnCheckedChanged (CompoundButton buttonView, bool isChecked);
		}

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (CompoundButton buttonView, bool isChecked)
			{
				ButtonView = buttonView;
				IsChecked = isChecked;
			}

			public CompoundButton ButtonView { get; }
			public bool IsChecked { get; }
		}
	}

	[Register ("android/widget/Checkable", "", "Android.Widget.ICheckableInvoker")]
	public partial interface ICheckable : IJavaObject, IJavaPeerable
	{
		bool Checked { get; set; }
		void Toggle ();
	}

	[Register ("android/widget/CheckBox", DoNotGenerateAcw = true)]
	public partial class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CheckBox (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public CheckBox (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected CheckBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/Switch", DoNotGenerateAcw = true)]
	public partial class Switch : CompoundButton
	{
		public Switch (Context context) : base (context) { }
		public Switch (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Switch (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public Switch (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected Switch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/RadioButton", DoNotGenerateAcw = true)]
	public partial class RadioButton : CompoundButton
	{
		public RadioButton (Context context) : base (context) { }
		public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RadioButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected RadioButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// A checked radio button stays checked when clicked.
		public override void Toggle ()
		{
			if (!Checked)
				base.Toggle ();
		}
	}
}
