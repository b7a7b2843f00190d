// Stand-in for the Android host's Mono.Android surface (Android.Runtime.JNIEnv): the old JNI helper API.
// The Java side is not here: lookups find nothing, calls return the type's default and create nothing;
// a string or array handed in gives no Java object, so a null handle reads back as null.
using System;
using Java.Interop;

namespace Android.Runtime
{
	public static partial class JNIEnv
	{
		public static IntPtr Handle => IntPtr.Zero;

		public static IntPtr NewString (string text) => IntPtr.Zero;

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var peer = Java.Lang.Object.GetObject<Java.Lang.Object> (value, transfer);
			return peer?.ToString ();
		}

		/// <summary>
		/// Gives the peer's own handle, where Mono.Android makes a new local reference that the
		/// caller must delete.
		/// </summary>
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		/// <summary>
		/// Hands back the same handle, unlike JNI, which makes a new global reference that lives
		/// until DeleteGlobalRef frees it; deleting either kind of reference does nothing here.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;

		public static void DeleteLocalRef (IntPtr jobject) { }

		public static void DeleteGlobalRef (IntPtr jobject) { }

		public static IntPtr GetObjectClass (IntPtr jobject) => IntPtr.Zero;

		public static IntPtr FindClass (string classname) => IntPtr.Zero;

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => false;

		/// <summary>
		/// Compares the handle values only, so two different references to one Java object count as
		/// different here, while JNI reports them as the same object.
		/// </summary>
		public static bool IsSameObject (IntPtr ref1, IntPtr ref2) => ref1 == ref2;

		public static string GetClassNameFromInstance (IntPtr jobject) => null;

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;

		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;

		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;

		public static unsafe IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, JValue* constructorParameters) => IntPtr.Zero;

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }

		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;

		public static T[] GetArray<T> (IntPtr array_ptr) => null;

		public static IntPtr NewArray<T> (T[] array) => IntPtr.Zero;

		public static void CopyArray<T> (IntPtr src, T[] dest) { }

		public static void CopyArray<T> (T[] src, IntPtr dest) { }

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { }

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => false;
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => false;

		public static sbyte CallSByteMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe sbyte CallSByteMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static sbyte CallSByteMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;

		public static char CallCharMethod (IntPtr jobject, IntPtr jmethod) => '\0';
		public static unsafe char CallCharMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => '\0';
		public static char CallCharMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => '\0';

		public static short CallShortMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe short CallShortMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static short CallShortMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;

		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;

		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe float CallFloatMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;

		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
	}
}
