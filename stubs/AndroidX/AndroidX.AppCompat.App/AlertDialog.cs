// Stand-in for the AndroidX AppCompat binding (androidx.appcompat.app.AlertDialog and its Builder). The dialog is
// the host's alert dialog (title, message, view and buttons in its window, shown through the host's dialog
// plumbing, where the device sees and presses it); the builder keeps what is set and hands it on in Create.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AlertDialog", DoNotGenerateAcw = true)]
	public partial class AlertDialog : Android.App.AlertDialog
	{
		protected AlertDialog (Context context) : base (context) { }
		protected AlertDialog (Context context, int themeResId) : base (context, themeResId) { }
		protected AlertDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("androidx/appcompat/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
		public partial class Builder : Java.Lang.Object
		{
			readonly Context context;
			readonly int themeResId;
			string title, message;
			View view;
			bool cancelable = true;
			readonly (string Text, EventHandler<DialogClickEventArgs> Handler)? [] buttons = new (string, EventHandler<DialogClickEventArgs>)? [3];

			public Builder (Context context) : this (context, 0) { }

			public Builder (Context context, int themeResId)
			{
				this.context = context;
				this.themeResId = themeResId;
			}

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			/// <summary>
			/// Gives back the context passed in, unlike AndroidX, whose builder gives a context
			/// wrapped in the resolved dialog theme.
			/// </summary>
			public Context Context => context;

			public virtual Builder SetTitle (string title)
			{
				this.title = title;
				return this;
			}

			/// <summary>
			/// Reads the resource with GetString, so styled text is lost, unlike AndroidX, which
			/// keeps styled text by using GetText. The message and button overloads below do the
			/// same.
			/// </summary>
			public virtual Builder SetTitle (int titleId) => SetTitle (context.GetString (titleId));

			public virtual Builder SetMessage (string message)
			{
				this.message = message;
				return this;
			}

			public virtual Builder SetMessage (int messageId) => SetMessage (context.GetString (messageId));

			public virtual Builder SetView (View view)
			{
				this.view = view;
				return this;
			}

			public virtual Builder SetCancelable (bool cancelable)
			{
				this.cancelable = cancelable;
				return this;
			}

			public virtual Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton (DialogButtonType.Positive, text, handler);

			public virtual Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton (context.GetString (textId), handler);

			public virtual Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton (DialogButtonType.Negative, text, handler);

			public virtual Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton (context.GetString (textId), handler);

			public virtual Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton (DialogButtonType.Neutral, text, handler);

			public virtual Builder SetNeutralButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetNeutralButton (context.GetString (textId), handler);

			Builder SetButton (DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
			{
				buttons [-1 - (int) which] = (text, handler);
				return this;
			}

			public virtual AlertDialog Create ()
			{
				var dialog = new AlertDialog (context, themeResId);
				dialog.SetTitle (title);
				dialog.SetMessage (message);
				if (view != null)
					dialog.SetView (view);
				dialog.SetCancelable (cancelable);
				for (int i = 0; i < buttons.Length; i++)
					if (buttons [i] is { } button)
						dialog.SetButton (-1 - i, button.Text, button.Handler);
				return dialog;
			}

			public virtual AlertDialog Show ()
			{
				var dialog = Create ();
				dialog.Show ();
				return dialog;
			}
		}
	}
}
