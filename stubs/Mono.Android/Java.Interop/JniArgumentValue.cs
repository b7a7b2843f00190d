// Stand-in for the Android host's Mono.Android surface (Java.Interop): one JNI call argument, kept as given.
using System;

namespace Java.Interop
{
	public struct JniArgumentValue
	{
		readonly long value;
		readonly double d;

		public JniArgumentValue (bool value) { this.value = value ? 1 : 0; d = 0; }
		public JniArgumentValue (sbyte value) { this.value = value; d = 0; }
		public JniArgumentValue (char value) { this.value = value; d = 0; }
		public JniArgumentValue (short value) { this.value = value; d = 0; }
		public JniArgumentValue (int value) { this.value = value; d = 0; }
		public JniArgumentValue (long value) { this.value = value; d = 0; }
		/// <summary>
		/// A float is kept widened in d, so D returns its value here. In Java.Interop every field
		/// overlaps one slot, so D after this constructor would read raw bits.
		/// </summary>
		public JniArgumentValue (float value) { this.value = 0; d = value; }
		public JniArgumentValue (double value) { this.value = 0; d = value; }
		public JniArgumentValue (IntPtr value) { this.value = (long) value; d = 0; }
		public JniArgumentValue (JniObjectReference value) { this.value = (long) value.Handle; d = 0; }
		public JniArgumentValue (IJavaPeerable value) { this.value = value == null ? 0 : (long) value.PeerReference.Handle; d = 0; }

		public bool Z => value != 0;
		public sbyte B => (sbyte) value;
		public char C => (char) value;
		public short S => (short) value;
		public int I => (int) value;
		public long J => value;
		public float F => (float) d;
		public double D => d;
		public IntPtr L => (IntPtr) value;

		public override string ToString () => value != 0 ? value.ToString () : d.ToString ();
	}
}
