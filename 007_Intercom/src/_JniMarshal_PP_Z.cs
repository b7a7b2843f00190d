/*
 * Native callback signature: environment pointer and handle only; returns a bool.
 */
#nullable enable

internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
