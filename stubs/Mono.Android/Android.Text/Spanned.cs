// Stand-in for the Android host's Mono.Android surface (android.text Spanned, Spannable, Editable, SpanTypes,
// SpannableString and SpannableStringBuilder): text with spans (style objects over ranges) kept as set; an
// editable builder tells the text view that owns it of each change, so its watchers hear of edits.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Android.Text
{
	[Flags]
	public enum SpanTypes
	{
		InclusiveExclusive = 17,
		InclusiveInclusive = 18,
		ExclusiveExclusive = 33,
		ExclusiveInclusive = 34,
	}

	[Register ("android/text/Spanned", "", "Android.Text.ISpannedInvoker")]
	public partial interface ISpanned : ICharSequence
	{
		Java.Lang.Object [] GetSpans (int start, int end, Java.Lang.Class type);
		int GetSpanStart (Java.Lang.Object tag);
		int GetSpanEnd (Java.Lang.Object tag);
		SpanTypes GetSpanFlags (Java.Lang.Object tag);
	}

	[Register ("android/text/Spannable", "", "Android.Text.ISpannableInvoker")]
	public partial interface ISpannable : ISpanned
	{
		void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags);
		void RemoveSpan (Java.Lang.Object what);
	}

	[Register ("android/text/Editable", "", "Android.Text.IEditableInvoker")]
	public partial interface IEditable : ISpannable
	{
		IEditable Append (ICharSequence text);
		IEditable Insert (int where, ICharSequence text);
		IEditable Delete (int st, int en);
		IEditable Replace (int st, int en, ICharSequence text);
		void Clear ();
		IInputFilter [] GetFilters ();
		void SetFilters (IInputFilter [] filters);
	}

	public static partial class IEditableExtensions
	{
		public static IEditable Append (this IEditable self, string text) => self.Append (new Java.Lang.String (text ?? string.Empty));
		public static IEditable Insert (this IEditable self, int where, string text) => self.Insert (where, new Java.Lang.String (text ?? string.Empty));
		public static IEditable Replace (this IEditable self, int st, int en, string text) => self.Replace (st, en, new Java.Lang.String (text ?? string.Empty));
	}

	// The text and spans shared by SpannableString and SpannableStringBuilder.
	public abstract partial class SpannableStringInternal : Java.Lang.Object, ISpannable
	{
		internal sealed class Span
		{
			public Java.Lang.Object What;
			public int Start, End;
			public SpanTypes Flags;
		}

		internal StringBuilder text = new StringBuilder ();
		internal readonly List<Span> spans = new List<Span> ();

		private protected SpannableStringInternal (string source)
		{
			text.Append (source ?? string.Empty);
		}

		private protected SpannableStringInternal (ICharSequence source)
			: this (source?.ToString ())
		{
			if (source is SpannableStringInternal s)
				foreach (var span in s.spans)
					spans.Add (new Span { What = span.What, Start = span.Start, End = span.End, Flags = span.Flags });
		}

		protected SpannableStringInternal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public char CharAt (int index) => text [index];

		public int Length () => text.Length;

		public ICharSequence SubSequenceFormatted (int start, int end) => new Java.Lang.String (text.ToString (start, end - start));

		public IEnumerator<char> GetEnumerator () => text.ToString ().GetEnumerator ();

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public override string ToString () => text.ToString ();

		public virtual void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			if (start < 0 || end < start || end > text.Length)
				throw new IndexOutOfBoundsException ("setSpan (" + start + " ... " + end + ") ends beyond length " + text.Length);
			RemoveSpan (what);
			spans.Add (new Span { What = what, Start = start, End = end, Flags = flags });
		}

		public virtual void RemoveSpan (Java.Lang.Object what) => spans.RemoveAll (s => ReferenceEquals (s.What, what));

		/// <summary>
		/// Also returns spans that only touch the range; for example, a span 0–3 matches a query
		/// 3–5. Android skips those unless the span or the range is empty.
		/// </summary>
		public Java.Lang.Object [] GetSpans (int start, int end, Java.Lang.Class type) =>
			spans.Where (s => s.Start <= end && s.End >= start && (type == null || type.IsInstance (s.What))).Select (s => s.What).ToArray ();

		public int GetSpanStart (Java.Lang.Object tag) => spans.FirstOrDefault (s => ReferenceEquals (s.What, tag))?.Start ?? -1;

		public int GetSpanEnd (Java.Lang.Object tag) => spans.FirstOrDefault (s => ReferenceEquals (s.What, tag))?.End ?? -1;

		public SpanTypes GetSpanFlags (Java.Lang.Object tag) => spans.FirstOrDefault (s => ReferenceEquals (s.What, tag))?.Flags ?? 0;
	}

	[Register ("android/text/SpannableString", DoNotGenerateAcw = true)]
	public partial class SpannableString : SpannableStringInternal
	{
		public SpannableString (string source) : base (source) { }

		public SpannableString (ICharSequence source) : base (source) { }

		protected SpannableString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static SpannableString ValueOf (ICharSequence source) => source as SpannableString ?? new SpannableString (source);
	}

	[Register ("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
	public partial class SpannableStringBuilder : SpannableStringInternal, IEditable
	{
		IInputFilter [] filters = new IInputFilter [0];

		// The text view whose text this is: told before and after each change (its watchers).
		internal Widget.TextView Owner;

		public SpannableStringBuilder () : base (string.Empty) { }

		public SpannableStringBuilder (string text) : base (text) { }

		public SpannableStringBuilder (ICharSequence text) : base (text) { }

		protected SpannableStringBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public IEditable Append (ICharSequence text) => Replace (Length (), Length (), text);

		public IEditable Insert (int where, ICharSequence text) => Replace (where, where, text);

		public IEditable Delete (int st, int en) => Replace (st, en, new Java.Lang.String (string.Empty));

		public void Clear () => Replace (0, Length (), new Java.Lang.String (string.Empty));

		public IEditable Replace (int st, int en, ICharSequence replacement)
		{
			string inserted = replacement?.ToString () ?? string.Empty;
			foreach (var filter in filters) {
				var filtered = filter.FilterFormatted (new Java.Lang.String (inserted), 0, inserted.Length, this, st, en);
				if (filtered != null)
					inserted = filtered.ToString ();
			}
			int before = en - st;
			Owner?.SendBeforeTextChanged (this, st, before, inserted.Length);
			// An out-of-range st or en throws here, after the owner has already heard
			// BeforeTextChanged, while Android checks the range before anything else.
			text.Remove (st, before).Insert (st, inserted);
			int delta = inserted.Length - before;
			// Span flags are not consulted. Text inserted at a span's start goes before it, and
			// text inserted at its end goes inside it, as with ExclusiveInclusive. For example,
			// inserting "xy" at 5 turns a span 2–5 into 2–7 and a span 5–8 into 7–10. Android
			// follows each span's own flags.
			foreach (var span in spans.ToArray ()) {
				if (span.Start >= en)
					span.Start += delta;
				else if (span.Start > st)
					span.Start = st;
				if (span.End >= en)
					span.End += delta;
				else if (span.End > st)
					span.End = st + inserted.Length;
			}
			Owner?.SendOnTextChanged (this, st, before, inserted.Length);
			Owner?.SendAfterTextChanged (this);
			return this;
		}

		public IInputFilter [] GetFilters () => filters;

		public void SetFilters (IInputFilter [] filters) => this.filters = filters ?? new IInputFilter [0];
	}
}
