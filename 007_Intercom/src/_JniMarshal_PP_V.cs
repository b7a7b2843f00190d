/*
 * Native callback signature: environment pointer and handle only; returns nothing.
 */
#nullable enable

internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
