/*
 * Native callback signature: two pointers, a pointer argument and an int; returns nothing.
 */
#nullable enable

internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
