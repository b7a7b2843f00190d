// Stand-in for the AndroidX AppCompat binding (androidx.appcompat.app.ActionBar, and ToolbarActionBar, the action
// bar that AppCompatActivity.SetSupportActionBar makes of a Toolbar): the display options are kept; the
// title is the toolbar's.
using System;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/ActionBar", DoNotGenerateAcw = true)]
	public abstract partial class ActionBar : Java.Lang.Object
	{
		protected ActionBar ()
		{
		}

		protected ActionBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract string Title { get; set; }

		public virtual bool DisplayHomeAsUpEnabled { get; private set; }

		public virtual bool HomeButtonEnabled { get; private set; }

		public virtual void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) => DisplayHomeAsUpEnabled = showHomeAsUp;

		public virtual void SetHomeButtonEnabled (bool enabled) => HomeButtonEnabled = enabled;
	}

	[Register ("androidx/appcompat/app/ToolbarActionBar", DoNotGenerateAcw = true)]
	public partial class ToolbarActionBar : ActionBar
	{
		public ToolbarActionBar (Widget.Toolbar toolbar)
		{
			Toolbar = toolbar;
		}

		protected ToolbarActionBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Widget.Toolbar Toolbar { get; }

		public override string Title {
			get => Toolbar.Title;
			set => Toolbar.Title = value;
		}
	}
}
