// Stand-in for the Android host's Mono.Android surface (Java.Lang.Object's conversions): a .NET value stands
// where a Java object is wanted as its Java box, and a Java box casts back to its value.
using System;

namespace Java.Lang
{
	public partial class Object
	{
		public static implicit operator Object (bool value) => new Boolean (value);
		public static implicit operator Object (int value) => new Integer (value);
		public static implicit operator Object (long value) => new Long (value);
		public static implicit operator Object (float value) => new Float (value);
		public static implicit operator Object (double value) => new Double (value);

		public static explicit operator bool (Object value) =>
			value is Boolean b ? b.BooleanValue () : throw new InvalidCastException ();

		public static explicit operator int (Object value) =>
			value is Number n ? n.IntValue () : throw new InvalidCastException ();

		public static explicit operator long (Object value) =>
			value is Number n ? n.LongValue () : throw new InvalidCastException ();

		public static explicit operator float (Object value) =>
			value is Number n ? n.FloatValue () : throw new InvalidCastException ();

		public static explicit operator double (Object value) =>
			value is Number n ? n.DoubleValue () : throw new InvalidCastException ();

		public static explicit operator string (Object value) => value?.ToString ();
	}
}
