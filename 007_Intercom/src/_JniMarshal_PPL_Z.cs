/*
 * Native callback signature: two pointers plus one pointer argument; returns a bool.
 */
#nullable enable

internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
