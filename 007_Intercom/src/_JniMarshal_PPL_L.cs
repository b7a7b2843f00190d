/*
 * Native callback signature: two pointers plus one pointer argument; returns a pointer.
 */
#nullable enable

internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
