/*
 * Native callback signature: two pointers plus one pointer argument; returns an int.
 */
#nullable enable

internal delegate int _JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);
