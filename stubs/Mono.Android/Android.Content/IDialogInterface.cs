// Stand-in for the Android host's Mono.Android surface (android.content.DialogInterface, its listeners, button
// kinds and DialogClickEventArgs).
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
	public enum DialogButtonType
	{
		Positive = -1,
		Negative = -2,
		Neutral = -3,
	}

	[Register ("android/content/DialogInterface", "", "Android.Content.IDialogInterfaceInvoker")]
	public partial interface IDialogInterface : IJavaObject, IJavaPeerable
	{
		void Cancel ();
		void Dismiss ();
	}

	[Register ("android/content/DialogInterface$OnShowListener", "", "Android.Content.IDialogInterfaceOnShowListenerInvoker")]
	public partial interface IDialogInterfaceOnShowListener : IJavaObject, IJavaPeerable
	{
		void OnShow (IDialogInterface dialog);
	}

	[Register ("android/content/DialogInterface$OnDismissListener", "", "Android.Content.IDialogInterfaceOnDismissListenerInvoker")]
	public partial interface IDialogInterfaceOnDismissListener : IJavaObject, IJavaPeerable
	{
		void OnDismiss (IDialogInterface dialog);
	}

	[Register ("android/content/DialogInterface$OnCancelListener", "", "Android.Content.IDialogInterfaceOnCancelListenerInvoker")]
	public partial interface IDialogInterfaceOnCancelListener : IJavaObject, IJavaPeerable
	{
		void OnCancel (IDialogInterface dialog);
	}

	[Register ("android/content/DialogInterface$OnClickListener", "", "Android.Content.IDialogInterfaceOnClickListenerInvoker")]
	public partial interface IDialogInterfaceOnClickListener : IJavaObject, IJavaPeerable
	{
		void OnClick (IDialogInterface dialog, int which);
	}

	public partial class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; }
	}
}
