/*
 * Native callback signature: two pointers plus two pointer arguments; returns a bool.
 */
#nullable enable

internal delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
