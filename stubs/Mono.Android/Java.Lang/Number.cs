// Stand-in for the Android host's Mono.Android surface (java.lang.Number and the boxed primitives):
// each box holds its managed value.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Number", DoNotGenerateAcw = true)]
	public abstract partial class Number : Object, Java.IO.ISerializable
	{
		protected Number ()
		{
		}

		protected Number (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public abstract double DoubleValue ();
		public abstract float FloatValue ();
		public abstract int IntValue ();
		public abstract long LongValue ();
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed partial class Boolean : Object, IComparable, Java.IO.ISerializable
	{
		readonly bool value;

		/// <summary>
		/// A Boolean built from a handle keeps value false here, because nothing reads the Java
		/// object. Mono.Android's Boolean asks Java for the value.
		/// </summary>
		public Boolean (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Boolean (bool value)
		{
			this.value = value;
		}

		public bool BooleanValue () => value;

		public static Boolean ValueOf (bool b) => new Boolean (b);

		public int CompareTo (Object o) => value.CompareTo (((Boolean) o).value);

		public override bool Equals (Object obj) => obj is Boolean b && b.value == value;

		public override int GetHashCode () => value.GetHashCode ();

		public override string ToString () => value ? "true" : "false";

		public static explicit operator bool (Boolean value) => value.value;
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed partial class Integer : Number, IComparable
	{
		readonly int value;

		/// <summary>
		/// Likewise, an Integer built from a handle reads 0 here. The same holds for Long, Float
		/// and Double.
		/// </summary>
		public Integer (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Integer (int value)
		{
			this.value = value;
		}

		public static Integer ValueOf (int value) => new Integer (value);

		public override double DoubleValue () => value;
		public override float FloatValue () => (float) value;
		public override int IntValue () => (int) value;
		public override long LongValue () => (long) value;

		public int CompareTo (Object o) => value.CompareTo (((Integer) o).value);

		public override bool Equals (Object obj) => obj is Integer n && n.value.Equals (value);

		public override int GetHashCode () => value.GetHashCode ();

		public override string ToString () => value.ToString (global::System.Globalization.CultureInfo.InvariantCulture);

		public static explicit operator int (Integer value) => value.value;
	}

	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed partial class Long : Number, IComparable
	{
		readonly long value;

		public Long (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Long (long value)
		{
			this.value = value;
		}

		public static Long ValueOf (long value) => new Long (value);

		public override double DoubleValue () => value;
		public override float FloatValue () => (float) value;
		public override int IntValue () => (int) value;
		public override long LongValue () => (long) value;

		public int CompareTo (Object o) => value.CompareTo (((Long) o).value);

		public override bool Equals (Object obj) => obj is Long n && n.value.Equals (value);

		public override int GetHashCode () => value.GetHashCode ();

		public override string ToString () => value.ToString (global::System.Globalization.CultureInfo.InvariantCulture);

		public static explicit operator long (Long value) => value.value;
	}

	[Register ("java/lang/Float", DoNotGenerateAcw = true)]
	public sealed partial class Float : Number, IComparable
	{
		readonly float value;

		public Float (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Float (float value)
		{
			this.value = value;
		}

		public static Float ValueOf (float value) => new Float (value);

		public override double DoubleValue () => value;
		public override float FloatValue () => (float) value;
		public override int IntValue () => (int) value;
		public override long LongValue () => (long) value;

		public int CompareTo (Object o) => value.CompareTo (((Float) o).value);

		/// <summary>
		/// float.Equals treats 0.0f and -0.0f as equal, so these boxes compare equal here.
		/// java.lang.Float.equals says they differ.
		/// </summary>
		public override bool Equals (Object obj) => obj is Float n && n.value.Equals (value);

		public override int GetHashCode () => value.GetHashCode ();

		public override string ToString () => value.ToString (global::System.Globalization.CultureInfo.InvariantCulture);

		public static explicit operator float (Float value) => value.value;
	}

	[Register ("java/lang/Double", DoNotGenerateAcw = true)]
	public sealed partial class Double : Number, IComparable
	{
		readonly double value;

		public Double (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Double (double value)
		{
			this.value = value;
		}

		public static Double ValueOf (double value) => new Double (value);

		public override double DoubleValue () => value;
		public override float FloatValue () => (float) value;
		public override int IntValue () => (int) value;
		public override long LongValue () => (long) value;

		public int CompareTo (Object o) => value.CompareTo (((Double) o).value);

		/// <summary>
		/// double.Equals treats 0.0 and -0.0 as equal here. java.lang.Double.equals says they
		/// differ.
		/// </summary>
		public override bool Equals (Object obj) => obj is Double n && n.value.Equals (value);

		public override int GetHashCode () => value.GetHashCode ();

		/// <summary>
		/// Invariant .NET formatting prints 1.0 as "1" and 1e10 as "10000000000". Java's
		/// Double.toString gives "1.0" and "1.0E10".
		/// </summary>
		public override string ToString () => value.ToString (global::System.Globalization.CultureInfo.InvariantCulture);

		public static explicit operator double (Double value) => value.value;
	}
}
