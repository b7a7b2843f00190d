/*
 * Native callback signature: environment pointer, handle and an int; returns nothing.
 */
#nullable enable

internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
