// Stand-in for the Android host's Mono.Android surface (android.app.Dialog, AlertDialog, DatePickerDialog,
// TimePickerDialog). A dialog has its own window; Show creates it (OnCreate) the first time, attaches its views
// and lists it in DeviceHost.Dialogs, where the device sees it; Dismiss takes it away. An alert dialog's window
// holds its title, message, view and buttons (Android.Resource.Id.Title, Message, Button1..3), so the device
// presses a button with GetButton(which).PerformClick().
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public enum WindowFeatures
	{
		OptionsPanel = 0,
		NoTitle = 1,
		Progress = 2,
		ContextMenu = 6,
		ActionBar = 8,
	}

	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public partial class Dialog : Java.Lang.Object, IDialogInterface
	{
		readonly Context context;
		Window window;
		bool created;
		bool cancelable = true;
		IDialogInterfaceOnShowListener onShowListener;
		IDialogInterfaceOnDismissListener onDismissListener;
		IDialogInterfaceOnCancelListener onCancelListener;

		public Dialog (Context context)
		{
			this.context = context;
		}

		/// <summary>
		/// The theme is ignored here; Android wraps the context in it.
		/// </summary>
		public Dialog (Context context, int themeResId)
			: this (context)
		{
		}

		protected Dialog (Context context, bool cancelable, EventHandler cancelHandler)
			: this (context)
		{
			this.cancelable = cancelable;
			if (cancelHandler != null)
				CancelEvent += cancelHandler;
		}

		protected Dialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context => context;

		public Window Window => window ??= new Window (context);

		public LayoutInflater LayoutInflater => Window.LayoutInflater;

		public bool IsShowing { get; private set; }

		public virtual void SetContentView (int layoutResID) => Window.SetContentView (layoutResID);

		public virtual void SetContentView (View view) => Window.SetContentView (view);

		public virtual void SetContentView (View view, ViewGroup.LayoutParams @params) => Window.SetContentView (view, @params);

		public View FindViewById (int id) => Window.FindViewById (id);

		public T FindViewById<T> (int id) where T : View => Window.FindViewById (id) as T;

		public View CurrentFocus => Window.CurrentFocus;

		/// <summary>
		/// Always true and the window is unchanged here; Android applies the feature and returns
		/// whether it is supported.
		/// </summary>
		public bool RequestWindowFeature (int featureId) => true;

		public virtual void SetTitle (int titleId) => SetTitle (context.GetString (titleId));

		/// <summary>
		/// Does nothing here; Android sets the window title.
		/// </summary>
		public virtual void SetTitle (string title)
		{
		}

		public virtual void SetCancelable (bool flag) => cancelable = flag;

		/// <summary>
		/// Ignored here; Android would then cancel the dialog on a touch outside its window.
		/// </summary>
		public virtual void SetCanceledOnTouchOutside (bool cancel)
		{
		}

		public void SetOnShowListener (IDialogInterfaceOnShowListener listener) => onShowListener = listener;

		public void SetOnDismissListener (IDialogInterfaceOnDismissListener listener) => onDismissListener = listener;

		public void SetOnCancelListener (IDialogInterfaceOnCancelListener listener) => onCancelListener = listener;

		public event EventHandler ShowEvent;
		public event EventHandler DismissEvent;
		public event EventHandler CancelEvent;

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		public virtual void OnAttachedToWindow ()
		{
		}

		public virtual void OnDetachedFromWindow ()
		{
		}

		public virtual void Create ()
		{
			if (created)
				return;
			created = true;
			OnCreate (null);
		}

		public virtual void Show ()
		{
			if (IsShowing) {
				Window.DecorView.Visibility = ViewStates.Visible;
				return;
			}
			Create ();
			OnStart ();
			IsShowing = true;
			Window.Attach ();
			OnAttachedToWindow ();
			DeviceHost.DialogShown (this);
			// These run before Show returns here; Android posts the show message to the dialog's
			// handler.
			onShowListener?.OnShow (this);
			ShowEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Hide () => Window.DecorView.Visibility = ViewStates.Gone;

		public virtual void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			Window.Detach ();
			OnDetachedFromWindow ();
			OnStop ();
			DeviceHost.DialogDismissed (this);
			onDismissListener?.OnDismiss (this);
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Cancel ()
		{
			// Runs on every call here, even when not showing; Android sends the cancel message
			// once per showing.
			onCancelListener?.OnCancel (this);
			CancelEvent?.Invoke (this, EventArgs.Empty);
			Dismiss ();
		}

		// The device's back key while the dialog is up.
		public virtual void OnBackPressed ()
		{
			if (cancelable)
				Cancel ();
		}
	}

	[Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
	public partial class AlertDialog : Dialog
	{
		string title;
		string message;
		View view;
		readonly Button [] buttons = new Button [3];
		TextView titleView, messageView;

		protected AlertDialog (Context context) : base (context) { }
		protected AlertDialog (Context context, int themeResId) : base (context, themeResId) { }
		protected AlertDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public override void SetTitle (string title)
		{
			this.title = title;
			if (titleView != null)
				titleView.Text = title;
		}

		public void SetMessage (string message)
		{
			this.message = message;
			if (messageView != null)
				messageView.Text = message;
		}

		public void SetView (View view) => this.view = view;

		// whichButton: DialogButtonType (Positive, Negative, Neutral); a press calls the handler, then dismisses.
		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var button = new Button (Context) { Id = ButtonId (whichButton), Text = text };
			button.Click += (s, e) => {
				handler?.Invoke (this, new DialogClickEventArgs (whichButton));
				Dismiss ();
			};
			buttons [-1 - whichButton] = button;
		}

		/// <summary>
		/// Gives the button once SetButton has run; Android gives null until the dialog is created.
		/// </summary>
		public Button GetButton (int whichButton) => whichButton >= -3 && whichButton <= -1 ? buttons [-1 - whichButton] : null;

		static int ButtonId (int whichButton) =>
			whichButton == (int) DialogButtonType.Positive ? global::Android.Resource.Id.Button1
			: whichButton == (int) DialogButtonType.Negative ? global::Android.Resource.Id.Button2
			: global::Android.Resource.Id.Button3;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			var panel = new LinearLayout (Context) { Orientation = Orientation.Vertical };
			titleView = new TextView (Context) { Id = global::Android.Resource.Id.Title, Text = title };
			messageView = new TextView (Context) { Id = global::Android.Resource.Id.Message, Text = message };
			panel.AddView (titleView);
			panel.AddView (messageView);
			if (view != null)
				panel.AddView (view);
			foreach (var button in buttons)
				if (button != null)
					panel.AddView (button);
			SetContentView (panel);
		}
	}

	[Register ("android/app/DatePickerDialog", DoNotGenerateAcw = true)]
	public partial class DatePickerDialog : AlertDialog
	{
		public DatePickerDialog (Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth)
			: base (context)
		{
			DatePicker = new DatePicker (context);
			DatePicker.UpdateDate (year, monthOfYear, dayOfMonth);
			SetView (DatePicker);
			// Labels are fixed English here; Android takes them from localized resources.
			SetButton ((int) DialogButtonType.Positive, "OK", (s, e) =>
				callBack?.Invoke (this, new DateSetEventArgs (DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth)));
			SetButton ((int) DialogButtonType.Negative, "Cancel", null);
		}

		protected DatePickerDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public DatePicker DatePicker { get; }

		public partial class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs (int year, int monthOfYear, int dayOfMonth)
			{
				Year = year;
				MonthOfYear = monthOfYear;
				DayOfMonth = dayOfMonth;
			}

			public int Year { get; }
			public int MonthOfYear { get; }
			public int DayOfMonth { get; }

			public DateTime Date => new DateTime (Year, MonthOfYear + 1, DayOfMonth);
		}
	}

	[Register ("android/app/TimePickerDialog", DoNotGenerateAcw = true)]
	public partial class TimePickerDialog : AlertDialog
	{
		public TimePickerDialog (Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView)
			: base (context)
		{
			// is24HourView is ignored here; Android uses it to pick 24-hour or AM/PM display.
			TimePicker = new TimePicker (context) { Hour = hourOfDay, Minute = minute };
			SetView (TimePicker);
			SetButton ((int) DialogButtonType.Positive, "OK", (s, e) =>
				callBack?.Invoke (this, new TimeSetEventArgs (TimePicker.Hour, TimePicker.Minute)));
			SetButton ((int) DialogButtonType.Negative, "Cancel", null);
		}

		protected TimePickerDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		TimePicker TimePicker { get; }

		public partial class TimeSetEventArgs : EventArgs
		{
			public TimeSetEventArgs (int hourOfDay, int minute)
			{
				HourOfDay = hourOfDay;
				Minute = minute;
			}

			public int HourOfDay { get; }
			public int Minute { get; }
		}
	}
}
