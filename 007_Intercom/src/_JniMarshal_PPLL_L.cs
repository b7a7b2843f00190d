/*
 * Native callback signature: two pointers plus two pointer arguments; returns a pointer.
 */
#nullable enable

internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
