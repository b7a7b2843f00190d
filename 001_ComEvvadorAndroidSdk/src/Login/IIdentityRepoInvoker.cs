/*
 * Lets C# use any Java object that implements the IdentityRepo interface through IIdentityRepo,
 * when there is no more specific managed class for it. The constructor first checks that the
 * handle is an instance of the interface, then keeps a global reference to the object's actual
 * runtime class. Method IDs are looked up lazily against that class and cached per instance, and
 * Dispose releases the global reference. The static n_ callbacks let Java call into a managed
 * IIdentityRepo implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Login {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.login']/interface[@name='IdentityRepo']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/login/IdentityRepo", DoNotGenerateAcw=true)]
	internal class IIdentityRepoInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Login.IIdentityRepo {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface. It is
		/// set in the constructor, used for method lookups and ThresholdClass, and freed in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class of the interface itself, used only by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a JNI handle as IIdentityRepo through the runtime object lookup; transfer says
		/// whether ownership of the handle moves to the wrapper.
		/// </summary>
		public static global::Com.Evvador.Android.Sdk.Login.IIdentityRepo? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.IIdentityRepo> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong type throws
		/// InvalidCastException naming its real Java class before any wrapper is bound to it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evvador.android.sdk.login.IdentityRepo"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion means a second Dispose skips DeleteGlobalRef
			// instead of freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IIdentityRepoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference starts as local and is promoted to global so it stays valid
			// after the current JNI frame; the local one is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getIdentitySet;
#pragma warning disable 0169
		static Delegate GetGetIdentitySetHandler ()
		{
			if (cb_getIdentitySet == null)
				cb_getIdentitySet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentitySet);
			return cb_getIdentitySet;
		}

		static IntPtr n_GetIdentitySet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Login.IIdentityRepo __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.IIdentityRepo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IdentitySet);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance, because it belongs to this object's runtime class; zero
		/// means it has not been looked up yet.
		/// </summary>
		IntPtr id_getIdentitySet;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/interface[@name='IdentityRepo']/method[@name='getIdentitySet' and count(parameter)=0]"
		public unsafe global::Com.Evvador.Android.Sdk.Login.IdentitySet IdentitySet {
			get  {
				if (id_getIdentitySet == IntPtr.Zero)
					id_getIdentitySet = JNIEnv.GetMethodID (class_ref, "getIdentitySet", "()Lcom/evvador/android/sdk/login/IdentitySet;");
				// CallObjectMethod returns a local reference, which the new wrapper takes over
				// through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.IdentitySet> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getIdentitySet), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_hasIdentity_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHasIdentity_Ljava_lang_String_Handler ()
		{
			if (cb_hasIdentity_Ljava_lang_String_ == null)
				cb_hasIdentity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasIdentity_Ljava_lang_String_);
			return cb_hasIdentity_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java: finds the managed IIdentityRepo for native__this, converts the Java
		/// string argument without taking its reference, and returns that object's HasIdentity
		/// result.
		/// </summary>
		static bool n_HasIdentity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evvador.Android.Sdk.Login.IIdentityRepo __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.IIdentityRepo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HasIdentity (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_hasIdentity_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/interface[@name='IdentityRepo']/method[@name='hasIdentity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe bool HasIdentity (string? p0)
		{
			if (id_hasIdentity_Ljava_lang_String_ == IntPtr.Zero)
				id_hasIdentity_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasIdentity", "(Ljava/lang/String;)Z");
			// Local reference for the string argument, deleted once CallBooleanMethod returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_hasIdentity_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Names the interface; JniPeerMembers and java_class_ref both resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/login/IdentityRepo", typeof (IIdentityRepoInvoker));
	}
}
