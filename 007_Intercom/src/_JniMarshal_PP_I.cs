/*
 * Native callback signature: environment pointer and handle only; returns an int.
 */
#nullable enable

internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
