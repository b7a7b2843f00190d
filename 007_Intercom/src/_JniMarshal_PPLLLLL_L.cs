/*
 * Native callback signature: two pointers plus five pointer arguments; returns a pointer.
 */
#nullable enable

internal delegate IntPtr _JniMarshal_PPLLLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
