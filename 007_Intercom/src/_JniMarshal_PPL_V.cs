/*
 * Native callback signature: two pointers plus one pointer argument; returns nothing.
 */
#nullable enable

internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
