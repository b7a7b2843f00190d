// Stand-in for the Android host's Mono.Android surface (android.text.method MovementMethod, KeyListener,
// TextKeyListener, TransformationMethod, LinkMovementMethod): kept on the text view; a link in its text is
// opened by the ClickableSpan's OnClick.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Text.Method
{
	[Register ("android/text/method/MovementMethod", "", "Android.Text.Method.IMovementMethodInvoker")]
	public partial interface IMovementMethod : IJavaObject, IJavaPeerable
	{
	}

	[Register ("android/text/method/TransformationMethod", "", "Android.Text.Method.ITransformationMethodInvoker")]
	public partial interface ITransformationMethod : IJavaObject, IJavaPeerable
	{
	}

	[Register ("android/text/method/KeyListener", "", "Android.Text.Method.IKeyListenerInvoker")]
	public partial interface IKeyListener : IJavaObject, IJavaPeerable
	{
	}

	[Register ("android/text/method/TextKeyListener", DoNotGenerateAcw = true)]
	public partial class TextKeyListener : Java.Lang.Object, IKeyListener
	{
		/// <summary>
		/// Android's TextKeyListener has no parameterless constructor, only one taking the
		/// capitalization and an autotext flag; this stub has only this one.
		/// </summary>
		public TextKeyListener ()
		{
		}

		protected TextKeyListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/text/method/BaseMovementMethod", DoNotGenerateAcw = true)]
	public partial class BaseMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public BaseMovementMethod ()
		{
		}

		protected BaseMovementMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
	public partial class LinkMovementMethod : BaseMovementMethod
	{
		static LinkMovementMethod instance;

		public LinkMovementMethod ()
		{
		}

		protected LinkMovementMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static IMovementMethod Instance => instance ??= new LinkMovementMethod ();
	}
}
