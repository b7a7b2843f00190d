// Stand-in for the Material Components binding (com.google.android.material.dialog.MaterialAlertDialogBuilder):
// the AppCompat alert dialog builder under its Material name.
using System;
using Android.Content;
using Android.Runtime;
using AndroidX.AppCompat.App;

namespace Google.Android.Material.Dialog
{
	[Register ("com/google/android/material/dialog/MaterialAlertDialogBuilder", DoNotGenerateAcw = true)]
	public partial class MaterialAlertDialogBuilder : AlertDialog.Builder
	{
		public MaterialAlertDialogBuilder (Context context) : base (context) { }
		public MaterialAlertDialogBuilder (Context context, int overrideThemeResId) : base (context, overrideThemeResId) { }
		protected MaterialAlertDialogBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
