/*
 * Native callback signature: environment pointer, handle and a float; returns nothing.
 */
#nullable enable

internal delegate void _JniMarshal_PPF_V (IntPtr jnienv, IntPtr klass, float p0);
