// Stand-in for the AndroidX AppCompat binding (androidx.appcompat.app.AppCompatActivity): a fragment activity
// whose support action bar is made of the toolbar handed to SetSupportActionBar.
using System;
using Android.Runtime;
using AndroidX.Fragment.App;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public partial class AppCompatActivity : FragmentActivity
	{
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ActionBar SupportActionBar { get; private set; }

		public virtual void SetSupportActionBar (AndroidX.AppCompat.Widget.Toolbar toolbar)
		{
			SupportActionBar = toolbar == null ? null : new ToolbarActionBar (toolbar);
		}
	}
}
