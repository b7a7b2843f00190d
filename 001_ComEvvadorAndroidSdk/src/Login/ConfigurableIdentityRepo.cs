/*
 * Managed wrapper for a Java object that implements the identity repository interface, created
 * either from an existing Java reference or by building a new Java instance through one of two
 * constructors. C# calls to IdentitySet and HasIdentity are forwarded over JNI as virtual calls,
 * so overrides on the Java side take effect. For the reverse direction, the Register attributes
 * name handler getters that hand Java a delegate to the static n_ methods. Those methods find the
 * managed wrapper for the calling Java object and run its possibly overridden member. Every member
 * relies on the shared static _members for the Java class and its method lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Login {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='ConfigurableIdentityRepo']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/login/ConfigurableIdentityRepo", DoNotGenerateAcw=true)]
	public class ConfigurableIdentityRepo : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Login.IIdentityRepo {

		/// <summary>
		/// Handle of the Java class resolved through _members; the same value that ThresholdClass
		/// returns.
		/// </summary>
		internal static new IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer decides
		/// whether this wrapper takes over the given reference.
		/// </summary>
		protected ConfigurableIdentityRepo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate built on first request and reused afterwards; it stays null until
		/// GetGetIdentitySetHandler runs.
		/// </summary>
		static Delegate? cb_getIdentitySet;
#pragma warning disable 0169
		static Delegate GetGetIdentitySetHandler ()
		{
			if (cb_getIdentitySet == null)
				cb_getIdentitySet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentitySet);
			return cb_getIdentitySet;
		}

		/// <summary>
		/// Called from Java: finds the managed wrapper without taking ownership of native__this,
		/// reads IdentitySet (possibly a managed override), and returns it to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetIdentitySet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Login.ConfigurableIdentityRepo __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.ConfigurableIdentityRepo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IdentitySet);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getIdentitySet with virtual dispatch and wraps the returned local reference,
		/// which this wrapper then owns (TransferLocalRef).
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.Login.IdentitySet IdentitySet {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='ConfigurableIdentityRepo']/method[@name='getIdentitySet' and count(parameter)=0]"
			[Register ("getIdentitySet", "()Lcom/evvador/android/sdk/login/IdentitySet;", "GetGetIdentitySetHandler")]
			get {
				// The key combines the method name and its JNI signature; _members uses it to look
				// up the method ID.
				const string __id = "getIdentitySet.()Lcom/evvador/android/sdk/login/IdentitySet;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.IdentitySet> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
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
		/// Called from Java: converts the Java string argument to a managed string without taking
		/// its reference, then calls HasIdentity, which a managed subclass may override.
		/// </summary>
		static bool n_HasIdentity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_Key)
		{
			global::Com.Evvador.Android.Sdk.Login.ConfigurableIdentityRepo __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.ConfigurableIdentityRepo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? Key = JNIEnv.GetString (native_Key, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HasIdentity (Key);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='ConfigurableIdentityRepo']/constructor[@name='ConfigurableIdentityRepo' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[3][@type='com.evvador.android.sdk.DeviceInfo'] and parameter[4][@type='com.evvador.android.sdk.validation.ValidationResultStack']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/validation/ValidationResultStack;)V", "")]
		public unsafe ConfigurableIdentityRepo (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? config, global::Com.Evvador.Android.Sdk.DeviceInfo? deviceInfo, global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack? mValidationResultStack) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		// The handle is already set when the Java object exists before this managed constructor
		// runs; returning here keeps a second Java instance from being created.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// Arguments are placed in the order of the JNI constructor signature, and a null
			// managed argument is passed as a null Java reference (IntPtr.Zero).
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			__args [2] = new JniArgumentValue ((deviceInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deviceInfo).Handle);
			__args [3] = new JniArgumentValue ((mValidationResultStack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mValidationResultStack).Handle);
			// StartCreateInstance creates the Java object for the runtime type of this wrapper.
			// SetHandle then binds the new local reference to this wrapper before
			// FinishCreateInstance completes construction, so that step already has a bound
			// handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/validation/ValidationResultStack;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/validation/ValidationResultStack;)V", this, __args);
		} finally {
			// Keeps the argument wrappers alive until the JNI calls have finished with their raw
			// handles; a collected wrapper could release the Java reference those handles point
			// to.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (config);
			global::System.GC.KeepAlive (deviceInfo);
			global::System.GC.KeepAlive (mValidationResultStack);
		}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='ConfigurableIdentityRepo']/constructor[@name='ConfigurableIdentityRepo' and count(parameter)=3 and parameter[1][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[2][@type='com.evvador.android.sdk.login.LoginInfoProvider'] and parameter[3][@type='com.evvador.android.sdk.validation.ValidationResultStack']]"
		[Register (".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/login/LoginInfoProvider;Lcom/evvador/android/sdk/validation/ValidationResultStack;)V", "")]
		public unsafe ConfigurableIdentityRepo (global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? config, global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider? loginInfoProvider, global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack? mValidationResultStack) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		// Skips creation when a Java object is already bound, in the same way as the four-argument
		// constructor.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// Three arguments in signature order: config, login info provider and validation
			// stack; null becomes IntPtr.Zero.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			__args [1] = new JniArgumentValue ((loginInfoProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) loginInfoProvider).Handle);
			__args [2] = new JniArgumentValue ((mValidationResultStack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mValidationResultStack).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/login/LoginInfoProvider;Lcom/evvador/android/sdk/validation/ValidationResultStack;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/login/LoginInfoProvider;Lcom/evvador/android/sdk/validation/ValidationResultStack;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (config);
			global::System.GC.KeepAlive (loginInfoProvider);
			global::System.GC.KeepAlive (mValidationResultStack);
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='ConfigurableIdentityRepo']/method[@name='hasIdentity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hasIdentity", "(Ljava/lang/String;)Z", "GetHasIdentity_Ljava_lang_String_Handler")]
		public virtual unsafe bool HasIdentity (string? Key)
		{
			const string __id = "hasIdentity.(Ljava/lang/String;)Z";
			// Creates a Java string local reference for Key; the finally block deletes it even if
			// the Java call throws, so repeated calls do not pile up local references.
			IntPtr native_Key = JNIEnv.NewString (Key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_Key);
				// Virtual dispatch, so an override in a Java subclass decides the result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_Key);
			}
		}

		/// <summary>
		/// Per-class JNI data shared by every constructor, property and method here: the Java class
		/// found by name and the method IDs looked up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/login/ConfigurableIdentityRepo", typeof (ConfigurableIdentityRepo));
	}
}
