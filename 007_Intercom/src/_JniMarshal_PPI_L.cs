/*
 * Native callback signature: environment pointer, handle and an int; returns a pointer.
 */
#nullable enable

internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
