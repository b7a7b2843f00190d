/*
 * Binds the one-argument and two-argument forms of the Java getMergedValueFromComponentArray
 * method on VarCache, in both directions. A managed caller's component array is copied into a new
 * Java array, and the Java method is invoked virtually. Any element changes are then copied back
 * into the managed array and the Java array is freed. When Java calls a managed override, the
 * static n_ methods rebuild the managed arguments and call the virtual method. They then copy the
 * managed array back into the Java one, so element writes are visible on both sides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Variables {
	public partial class VarCache {
		/// <summary>
		/// Delegate for the two-argument Java-to-managed path, created on first request and shared
		/// by all instances.
		/// </summary>
		static Delegate? cb_getMergedValueFromComponentArray_arrayLjava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetMergedValueFromComponentArray_arrayLjava_lang_Object_Ljava_lang_Object_Handler ()
		{
			if (cb_getMergedValueFromComponentArray_arrayLjava_lang_Object_Ljava_lang_Object_ == null)
				cb_getMergedValueFromComponentArray_arrayLjava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetMergedValueFromComponentArray_arrayLjava_lang_Object_Ljava_lang_Object_);
			return cb_getMergedValueFromComponentArray_arrayLjava_lang_Object_Ljava_lang_Object_;
		}

		/// <summary>
		/// Entry point for Java calls to the two-argument form. Arguments are borrowed
		/// (DoNotTransfer), and the result goes back as a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_GetMergedValueFromComponentArray_arrayLjava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_components, IntPtr native_values)
		{
			VarCache __this = global::Java.Lang.Object.GetObject<VarCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object []? components = (global::Java.Lang.Object [])(object?) JNIEnv.GetArray (native_components, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			global::Java.Lang.Object? values = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_values, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMergedValueFromComponentArray (components, values));
			// Copies any element writes made by the managed override back into Java's array;
			// skipped when Java passed a null array.
			if (components != null) {
				JNIEnv.CopyArray (components, native_components);
			}
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.variables']/class[@name='VarCache']/method[@name='getMergedValueFromComponentArray' and count(parameter)=2 and parameter[1][@type='T[]'] and parameter[2][@type='T']]"
		[Register ("getMergedValueFromComponentArray", "([Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "GetGetMergedValueFromComponentArray_arrayLjava_lang_Object_Ljava_lang_Object_Handler")]
		[JavaTypeParameters (new string [] { "T" })]
		public unsafe virtual global::Java.Lang.Object? GetMergedValueFromComponentArray (global::Java.Lang.Object []? components, global::Java.Lang.Object? values)
		{
			// Lookup key of name plus JNI signature; the type parameter T erases to Object, so T[]
			// appears as an Object array.
			const string __id = "getMergedValueFromComponentArray.([Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;";
			// The managed elements are copied into a fresh local Java array, which the finally
			// block must delete.
			IntPtr native_components = JNIEnv.NewArray (components);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_components);
				// A null value reaches Java as a null reference.
				__args [1] = new JniArgumentValue ((values == null) ? IntPtr.Zero : values.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so Java-side element changes still reach the
				// managed array and the local array reference is not leaked.
				if (components != null) {
					JNIEnv.CopyArray (native_components, components);
					JNIEnv.DeleteLocalRef (native_components);
				}
				// Keeps the managed arguments reachable until Java has finished with their
				// handles.
				global::System.GC.KeepAlive (components);
				global::System.GC.KeepAlive (values);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.variables']/class[@name='VarCache']/method[@name='getMergedValueFromComponentArray' and count(parameter)=1 and parameter[1][@type='T[]']]"
		[Register ("getMergedValueFromComponentArray", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetGetMergedValueFromComponentArray_arrayLjava_lang_Object_Handler")]
		[JavaTypeParameters (new string [] { "T" })]
		public unsafe virtual global::Java.Lang.Object? GetMergedValueFromComponentArray (global::Java.Lang.Object []? components)
		{
			const string __id = "getMergedValueFromComponentArray.([Ljava/lang/Object;)Ljava/lang/Object;";
			// Same copy-in, call, copy-back and delete sequence as the two-argument form, without
			// the value argument.
			IntPtr native_components = JNIEnv.NewArray (components);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_components);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (components != null) {
					JNIEnv.CopyArray (native_components, components);
					JNIEnv.DeleteLocalRef (native_components);
				}
				global::System.GC.KeepAlive (components);
			}
		}

		/// <summary>
		/// Delegate for the one-argument Java-to-managed path, created on first request.
		/// </summary>
		static Delegate? cb_getMergedValueFromComponentArray_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetMergedValueFromComponentArray_arrayLjava_lang_Object_Handler ()
		{
			if (cb_getMergedValueFromComponentArray_arrayLjava_lang_Object_ == null)
				cb_getMergedValueFromComponentArray_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetMergedValueFromComponentArray_arrayLjava_lang_Object_);
			return cb_getMergedValueFromComponentArray_arrayLjava_lang_Object_;
		}

		static IntPtr n_GetMergedValueFromComponentArray_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_components)
		{
			VarCache __this = global::Java.Lang.Object.GetObject<VarCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? []? components = (global::Java.Lang.Object? [])(object?) global::Android.Runtime.JNIEnv.GetArray (native_components, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMergedValueFromComponentArray (components));
			// Copying back lets Java see element changes made by a managed override.
			if (components != null) {
				JNIEnv.CopyArray (components, native_components);
			}
			return __ret;
		}
#pragma warning restore 0169
	}
}
