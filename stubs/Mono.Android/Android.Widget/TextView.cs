// Stand-in for the Android host's Mono.Android surface (android.widget.TextView, EditText, Button). A text view
// keeps its text (passed through its input filters), hint, colours, size, typeface, gravity, lines and input
// type. Setting the text (or, in an EditText, changing its editable) tells the text watchers and the
// BeforeTextChanged / TextChanged / AfterTextChanged handlers, as Android does; OnEditorAction raises
// EditorAction.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Java.Interop;
using Java.Lang;

namespace Android.Widget
{
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : View
	{
		ICharSequence text = new Java.Lang.String (string.Empty);
		ICharSequence hint;
		readonly List<ITextWatcher> watchers = new List<ITextWatcher> ();
		IInputFilter [] filters = new IInputFilter [0];
		bool editable;

		public TextView (Context context) : base (context) { }
		// From a layout: android:text and android:hint are read from the attributes.
		public TextView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
			var initial = AndroidAttribute (attrs, "text");
			if (initial != null)
				text = new Java.Lang.String (initial);
			Hint = AndroidAttribute (attrs, "hint");
		}

		/// <summary>
		/// Both style arguments are dropped here; Android reads the view's default look from them.
		/// </summary>
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// An EditText holds its text as an editable that reports its own changes.
		private protected void MakeEditable ()
		{
			editable = true;
			KeyListener = new Android.Text.Method.TextKeyListener ();
			text = NewEditable (text);
		}

		SpannableStringBuilder NewEditable (ICharSequence source)
		{
			var builder = new SpannableStringBuilder (source ?? new Java.Lang.String (string.Empty)) { Owner = this };
			builder.SetFilters (filters);
			return builder;
		}

		// ---- text ----

		public string Text {
			get => TextFormatted?.ToString () ?? string.Empty;
			set => TextFormatted = new Java.Lang.String (value ?? string.Empty);
		}

		public virtual ICharSequence TextFormatted {
			get => text;
			set => SetText (value, editable ? BufferType.Editable : BufferType.Normal);
		}

		public IEditable EditableText => text as IEditable;

		public int Length () => text.Length ();

		public void SetText (string text) => TextFormatted = new Java.Lang.String (text ?? string.Empty);

		public void SetText (ICharSequence text) => TextFormatted = text;

		public void SetText (int resid) => TextFormatted = new Java.Lang.String (Context.Resources.GetString (resid));

		public void SetText (string text, BufferType type) => SetText (new Java.Lang.String (text ?? string.Empty), type);

		// The watchers hear of the whole text being replaced: before, on and after the change.
		public virtual void SetText (ICharSequence text, BufferType type)
		{
			text ??= new Java.Lang.String (string.Empty);
			foreach (var filter in filters) {
				var filtered = filter.FilterFormatted (text, 0, text.Length (), new SpannableString (string.Empty), 0, 0);
				if (filtered != null)
					text = filtered;
			}
			int oldLength = this.text?.Length () ?? 0;
			SendBeforeTextChanged (this.text, 0, oldLength, text.Length ());
			if (editable || type == BufferType.Editable)
				this.text = NewEditable (text);
			else if (type == BufferType.Spannable && !(text is ISpannable))
				this.text = new SpannableString (text);
			else
				this.text = text;
			SendOnTextChanged (this.text, 0, oldLength, this.text.Length ());
			// A plain text view hands its watchers a new builder copied from its text, so changes
			// made to it never reach the view; Android makes the text itself editable once
			// watchers are attached.
			SendAfterTextChanged (this.text as IEditable ?? new SpannableStringBuilder (this.text));
		}

		public void Append (ICharSequence text)
		{
			// A non-editable text is replaced by a plain string, which loses its spans; Android
			// first turns it into an editable and appends to that.
			if (this.text is IEditable e)
				e.Append (text);
			else
				SetText (new Java.Lang.String (this.text + text?.ToString ()), BufferType.Normal);
		}

		public void Append (string text) => Append (new Java.Lang.String (text ?? string.Empty));

		public string Hint {
			get => hint?.ToString ();
			set => hint = value == null ? null : new Java.Lang.String (value);
		}

		public ICharSequence HintFormatted {
			get => hint;
			set => hint = value;
		}

		public void SetHint (int resid) => Hint = Context.Resources.GetString (resid);

		// ---- watchers and events ----

		public void AddTextChangedListener (ITextWatcher watcher)
		{
			// A null watcher is skipped here; Android adds it to its list.
			if (watcher != null)
				watchers.Add (watcher);
		}

		public void RemoveTextChangedListener (ITextWatcher watcher) => watchers.Remove (watcher);

		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

		internal void SendBeforeTextChanged (ICharSequence s, int start, int before, int after)
		{
			foreach (var w in watchers.ToArray ())
				w.BeforeTextChanged (s, start, before, after);
			BeforeTextChanged?.Invoke (this, new TextChangedEventArgs (s, start, before, after));
		}

		internal void SendOnTextChanged (ICharSequence s, int start, int before, int after)
		{
			OnTextChanged (s, start, before, after);
			foreach (var w in watchers.ToArray ())
				w.OnTextChanged (s, start, before, after);
			TextChanged?.Invoke (this, new TextChangedEventArgs (s, start, before, after));
		}

		internal void SendAfterTextChanged (IEditable s)
		{
			foreach (var w in watchers.ToArray ())
				w.AfterTextChanged (s);
			AfterTextChanged?.Invoke (this, new AfterTextChangedEventArgs (s));
		}

		protected virtual void OnTextChanged (ICharSequence text, int start, int lengthBefore, int lengthAfter)
		{
		}

		// ---- editor actions ----

		IOnEditorActionListener onEditorActionListener;

		public event EventHandler<EditorActionEventArgs> EditorAction;

		public void SetOnEditorActionListener (IOnEditorActionListener l) => onEditorActionListener = l;

		// What the keyboard's action key does (the device's "done"/"next"): the listener, then the handlers.
		public virtual void OnEditorAction (Android.Views.InputMethods.ImeAction actionCode)
		{
			if (onEditorActionListener != null && onEditorActionListener.OnEditorAction (this, actionCode, null))
				return;
			// Nothing else is done here; by default Android moves focus on Next and hides the
			// keyboard on Done.
			EditorAction?.Invoke (this, new EditorActionEventArgs (false, actionCode, null));
		}

		[Register ("android/widget/TextView$OnEditorActionListener", "", "Android.Widget.TextView/IOnEditorActionListenerInvoker")]
		public partial interface IOnEditorActionListener : IJavaObject, IJavaPeerable
		{
			bool OnEditorAction (TextView v, Android.Views.InputMethods.ImeAction actionId, KeyEvent e);
		}

		public partial class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e)
			{
				Handled = handled;
				ActionId = actionId;
				Event = e;
			}

			public bool Handled { get; set; }
			public Android.Views.InputMethods.ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}

		public enum BufferType
		{
			Normal = 0,
			Spannable = 1,
			Editable = 2,
		}

		// ---- looks and input: kept ----

		ColorStateList textColors = ColorStateList.ValueOf (Color.Black);

		public ColorStateList TextColors => textColors;

		public int CurrentTextColor => textColors.DefaultColor;

		public void SetTextColor (Color color) => textColors = ColorStateList.ValueOf (color);

		public void SetTextColor (ColorStateList colors) => textColors = colors ?? throw new NullPointerException ();

		public void SetHintTextColor (Color color) => HintTextColors = ColorStateList.ValueOf (color);

		public ColorStateList HintTextColors { get; private set; }

		public virtual float TextSize { get; set; } = 14f;

		/// <summary>
		/// The unit is ignored and the number is kept as given; Android converts it to pixels
		/// first, so TextSize then reads in pixels.
		/// </summary>
		public virtual void SetTextSize (ComplexUnitType unit, float size) => TextSize = size;

		// Wraps its text (or hint, when wider) as written: the device has no fonts, so a character is taken as 0.55 of
		// the text size wide and a line as 1.17 of it high, a sans-serif font's average advance and line spacing.
		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			int Longest (string s)
			{
				int longest = 0;
				foreach (var line in (s ?? string.Empty).Split ('\n'))
					longest = System.Math.Max (longest, line.Length);
				return longest;
			}
			int lines = System.Math.Max (1, System.Math.Min (MaxLines, (Text ?? string.Empty).Split ('\n').Length));
			int width = (int) System.Math.Ceiling (System.Math.Max (Longest (Text), Longest (Hint)) * TextSize * 0.55f) + PaddingLeft + PaddingRight;
			int height = (int) System.Math.Ceiling (lines * TextSize * 1.17f) + PaddingTop + PaddingBottom;
			SetMeasuredDimension (ResolveSize (System.Math.Max (width, SuggestedMinimumWidth), widthMeasureSpec),
				ResolveSize (System.Math.Max (height, SuggestedMinimumHeight), heightMeasureSpec));
		}

		public virtual Typeface Typeface { get; set; }

		/// <summary>
		/// The style is ignored here; Android applies it, faking bold or italic where the typeface
		/// lacks them.
		/// </summary>
		public virtual void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = tf;

		public virtual GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

		public virtual int MaxLines { get; set; } = int.MaxValue;

		public virtual void SetMaxLines (int maxLines) => MaxLines = maxLines;

		/// <summary>
		/// Only the maximum is set here; Android fixes both the minimum and the maximum line count.
		/// </summary>
		public virtual void SetLines (int lines) => MaxLines = lines;

		public virtual void SetSingleLine (bool singleLine) => MaxLines = singleLine ? 1 : int.MaxValue;

		public virtual TextUtils.TruncateAt Ellipsize { get; set; }

		public virtual InputTypes InputType { get; set; }

		public virtual void SetRawInputType (InputTypes type) => InputType = type;

		public virtual Android.Views.InputMethods.ImeAction ImeOptions { get; set; }

		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }

		public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }

		public virtual void SetLineSpacing (float add, float mult)
		{
		}

		public virtual void SetFilters (IInputFilter [] filters)
		{
			// A null array is taken as no filters here; Android throws an
			// IllegalArgumentException.
			this.filters = filters ?? new IInputFilter [0];
			(text as IEditable)?.SetFilters (this.filters);
		}

		public virtual IInputFilter [] GetFilters () => filters;

		public virtual void SetCompoundDrawablesWithIntrinsicBounds (int left, int top, int right, int bottom)
		{
		}

		public virtual void SetCompoundDrawablesWithIntrinsicBounds (Graphics.Drawables.Drawable left, Graphics.Drawables.Drawable top, Graphics.Drawables.Drawable right, Graphics.Drawables.Drawable bottom)
		{
		}

		public TextPaint Paint { get; } = new TextPaint ();

		public virtual PaintFlags PaintFlags {
			get => Paint.Flags;
			set => Paint.Flags = value;
		}

		// An editable text has a key listener and takes typing; set to null it is read-only (the device checks it).
		public Android.Text.Method.IKeyListener KeyListener { get; set; }
	}

	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public partial class EditText : TextView
	{
		/// <summary>
		/// The selection is kept as plain numbers, so editing the text doesn't move it, and reads
		/// clamp it to the length; Android keeps the selection as spans that shift with edits.
		/// </summary>
		int selectionStart, selectionEnd;

		public EditText (Context context) : base (context) { MakeEditable (); }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { MakeEditable (); }
		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { MakeEditable (); }
		public EditText (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { MakeEditable (); }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { MakeEditable (); }

		public int SelectionStart => System.Math.Min (selectionStart, Length ());

		public int SelectionEnd => System.Math.Min (selectionEnd, Length ());

		public void SetSelection (int index) => SetSelection (index, index);

		public void SetSelection (int start, int stop)
		{
			if (start < 0 || start > Length () || stop < 0 || stop > Length ())
				throw new IndexOutOfBoundsException ("setSpan (" + start + " ... " + stop + ") ends beyond length " + Length ());
			selectionStart = start;
			selectionEnd = stop;
		}

		public void SelectAll () => SetSelection (0, Length ());
	}

	[Register ("android/widget/Button", DoNotGenerateAcw = true)]
	public partial class Button : TextView
	{
		public Button (Context context) : base (context) { }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Button (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public Button (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
