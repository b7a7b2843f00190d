/*
 * Native callback signature: two pointers plus four pointer arguments; returns an int.
 */
#nullable enable

internal delegate int _JniMarshal_PPLLLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
