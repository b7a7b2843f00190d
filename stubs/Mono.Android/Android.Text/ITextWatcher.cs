// Stand-in for the Android host's Mono.Android surface (android.text.TextWatcher and the event arguments of
// TextView's BeforeTextChanged / TextChanged / AfterTextChanged).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Android.Text
{
	[Register ("android/text/NoCopySpan", "", "Android.Text.INoCopySpanInvoker")]
	public partial interface INoCopySpan : IJavaObject, IJavaPeerable
	{
	}

	[Register ("android/text/TextWatcher", "", "Android.Text.ITextWatcherInvoker")]
	public partial interface ITextWatcher : INoCopySpan
	{
		void AfterTextChanged (IEditable s);
		void BeforeTextChanged (ICharSequence s, int start, int count, int after);
		void OnTextChanged (ICharSequence s, int start, int before, int count);
	}

	public partial class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (IEnumerable<char> text, int start, int beforeCount, int afterCount)
		{
			Text = text;
			Start = start;
			BeforeCount = beforeCount;
			AfterCount = afterCount;
		}

		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public partial class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs (IEditable editable)
		{
			Editable = editable;
		}

		public IEditable Editable { get; }
	}

	[Register ("android/text/InputFilter", "", "Android.Text.IInputFilterInvoker")]
	public partial interface IInputFilter : IJavaObject, IJavaPeerable
	{
		ICharSequence FilterFormatted (ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
	}

	// Keeps a text no longer than its maximum: what does not fit is cut off.
	[Register ("android/text/InputFilter$LengthFilter", DoNotGenerateAcw = true)]
	public partial class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
	{
		readonly int max;

		public InputFilterLengthFilter (int max)
		{
			this.max = max;
		}

		protected InputFilterLengthFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int Max => max;

		public virtual ICharSequence FilterFormatted (ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
		{
			int keep = max - (dest.Length () - (dend - dstart));
			if (keep <= 0)
				return new Java.Lang.String (string.Empty);
			if (keep >= end - start)
				return null;
			// This can cut between the two halves of a surrogate pair, while Android's
			// LengthFilter steps back one char when the last char kept is a high surrogate.
			return source.SubSequenceFormatted (start, start + keep);
		}
	}
}
