using System;

// Marshal delegate types of the callbacks that Java calls into this binding, one per JNI signature
// shape: P = pointer (JNIEnv, this), L = object reference, J = long; after the underscore, the return type.
delegate void _JniMarshal_PPJJ_V (IntPtr jnienv, IntPtr klass, long p0, long p1);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
