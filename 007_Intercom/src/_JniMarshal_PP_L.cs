/*
 * Native callback signature: environment pointer and handle only; returns a pointer.
 */
#nullable enable

internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
