// Stand-in for the Android host's Mono.Android surface (java.lang.String and java.lang.CharSequence):
// a Java string peer holding its managed text.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
	public partial interface ICharSequence : IJavaObject, IJavaPeerable, IEnumerable<char>
	{
		char CharAt (int index);
		int Length ();
		ICharSequence SubSequenceFormatted (int start, int end);
		string ToString ();
	}

	public static partial class ICharSequenceExtensions
	{
		public static string SubSequence (this ICharSequence self, int start, int end) =>
			self?.SubSequenceFormatted (start, end)?.ToString ();
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed partial class String : Object, ICharSequence, Java.IO.ISerializable
	{
		readonly string value;

		/// <summary>
		/// Built from a handle, value stays null here. Length and CharAt then throw
		/// NullReferenceException, and ToString returns null. Mono.Android reads the text from the
		/// Java string.
		/// </summary>
		public String (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		public String (string value)
		{
			this.value = value ?? throw new ArgumentNullException (nameof (value));
		}

		public char CharAt (int index) => value [index];

		public int Length () => value.Length;

		public ICharSequence SubSequenceFormatted (int start, int end) => new String (value.Substring (start, end - start));

		public IEnumerator<char> GetEnumerator () => (value ?? string.Empty).GetEnumerator ();

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public override bool Equals (Object obj) => obj is String s ? s.value == value : false;

		public override int GetHashCode () => value?.GetHashCode () ?? 0;

		public override string ToString () => value;

		public static implicit operator String (string value) => value == null ? null : new String (value);

		public static explicit operator string (String value) => value?.value;
	}
}
