// Stand-in for the Android host's Mono.Android surface (Android.Runtime.JValue): one argument of the old JNI helper API.
using System;

namespace Android.Runtime
{
	/// <summary>
	/// Integer and floating values sit in two separate fields, not overlapped as in a JNI jvalue
	/// union.
	/// </summary>
	public struct JValue
	{
		public static JValue Zero = new JValue (IntPtr.Zero);

		readonly long value;
		readonly double d;

		public JValue (bool value) { this.value = value ? 1 : 0; d = 0; }
		public JValue (sbyte value) { this.value = value; d = 0; }
		public JValue (char value) { this.value = value; d = 0; }
		public JValue (short value) { this.value = value; d = 0; }
		public JValue (int value) { this.value = value; d = 0; }
		public JValue (long value) { this.value = value; d = 0; }
		public JValue (float value) { this.value = 0; d = value; }
		public JValue (double value) { this.value = 0; d = value; }
		public JValue (IntPtr value) { this.value = (long) value; d = 0; }
		public JValue (IJavaObject value) { this.value = value == null ? 0 : (long) value.Handle; d = 0; }
	}
}
