/*
 * Exposes a Java frequency-capping object for in-app notifications to C#, and forwards each member
 * across JNI to the Java method with the matching name and signature. Calls from C# go through the
 * shared _members table: the method is looked up by its "name.signature" key, the arguments are
 * packed into a JniArgumentValue buffer, and the Java method is invoked. Calls from Java into a
 * managed subclass go the other way. The handler named in each Register attribute lazily builds
 * and caches a delegate to a static n_ method. That method resolves the managed peer and calls the
 * virtual C# member, so an override runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='InAppFCManager']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/InAppFCManager", DoNotGenerateAcw=true)]
	public unsafe class InAppFCManager : global::Java.Lang.Object
	{
		/// <summary>
		/// Binds to the Java class "com/evvador/android/sdk/InAppFCManager" and caches the method
		/// IDs that every call below resolves through its __id key. All instances share this one
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/InAppFCManager", typeof (InAppFCManager));

		/// <summary>
		/// Raw JNI handle of the bound Java class, taken from the same peer type that _members
		/// holds.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static table, so every instance and every subclass instance
			// resolves methods through the same class binding.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the class handle that instances are measured against when deciding how a call
			// is dispatched.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Gives the managed type that owns the binding. The InvokeVirtual* calls compare the
			// instance's runtime type with it to choose between a virtual Java call and a
			// non-virtual call on this class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value says whether this wrapper takes over
		/// the JNI reference or leaves its release to the caller.
		/// </summary>
		protected InAppFCManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the Java-to-managed delegate once it is built. Being static, it stays reachable
		/// for as long as Java may call through the native method registered with it.
		/// </summary>
		static Delegate? cb_getShownTodayCount;
		/// <summary>
		/// Named in the Register attribute on ShownTodayCount. Builds the delegate on the first
		/// request and returns the cached one on later requests.
		/// </summary>
		static Delegate GetGetShownTodayCountHandler ()
		{
			if (cb_getShownTodayCount == null)
				cb_getShownTodayCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetShownTodayCount));
			return cb_getShownTodayCount;
		}

		/// <summary>
		/// Entry point when Java calls getShownTodayCount on an object with a managed peer.
		/// DoNotTransfer leaves the incoming reference owned by the JNI caller. Reading the virtual
		/// property lets a subclass override supply the int.
		/// </summary>
		static int n_GetShownTodayCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.InAppFCManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShownTodayCount;
		}

		/// <summary>
		/// Number reported by the Java getShownTodayCount; the wrapper does no counting of its own.
		/// </summary>
		public virtual int ShownTodayCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='InAppFCManager']/method[@name='getShownTodayCount' and count(parameter)=0]"
			[Register ("getShownTodayCount", "()I", "GetGetShownTodayCountHandler")]
			get {
				// The key combines the Java name with its JNI signature. "()I" means no parameters
				// and an int result.
				const string __id = "getShownTodayCount.()I";
				
				// No arguments are passed, so null stands in for the argument buffer. The Java int
				// comes back unchanged as a C# int.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the canShow callback path. It follows the same lazy pattern as the
		/// other cb_ fields.
		/// </summary>
		static Delegate? cb_canShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Lkotlin_jvm_functions_Function2_;
		/// <summary>
		/// Builds a delegate shaped for two object arguments and a boolean result (PPLL_Z),
		/// wrapping the static canShow entry point.
		/// </summary>
		static Delegate GetCanShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Lkotlin_jvm_functions_Function2_Handler ()
		{
			if (cb_canShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Lkotlin_jvm_functions_Function2_ == null)
				cb_canShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Lkotlin_jvm_functions_Function2_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_Z (n_CanShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Lkotlin_jvm_functions_Function2_));
			return cb_canShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Lkotlin_jvm_functions_Function2_;
		}

		/// <summary>
		/// Turns both Java arguments into managed wrappers: the notification as
		/// CTInAppNotification, and the Kotlin Function2 lambda as IFunction2. Then it calls the
		/// virtual CanShow, so an override decides the answer.
		/// </summary>
		static bool n_CanShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Lkotlin_jvm_functions_Function2_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inapp, IntPtr native_hasInAppFrequencyLimitsMaxedOut)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.InAppFCManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inapp = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_inapp, JniHandleOwnership.DoNotTransfer);
			var hasInAppFrequencyLimitsMaxedOut = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction2> (native_hasInAppFrequencyLimitsMaxedOut, JniHandleOwnership.DoNotTransfer);
			// The ! operators only silence nullable warnings. A null handle from Java still
			// arrives as null.
			return __this.CanShow (inapp!, hasInAppFrequencyLimitsMaxedOut!);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='InAppFCManager']/method[@name='canShow' and count(parameter)=2 and parameter[1][@type='com.evvador.android.sdk.inapp.CTInAppNotification'] and parameter[2][@type='kotlin.jvm.functions.Function2']]"
		[Register ("canShow", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;Lkotlin/jvm/functions/Function2;)Z", "GetCanShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Lkotlin_jvm_functions_Function2_Handler")]
		public virtual unsafe bool CanShow (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification inapp, global::Kotlin.Jvm.Functions.IFunction2 hasInAppFrequencyLimitsMaxedOut)
		{
			// The signature takes a CTInAppNotification and a Kotlin Function2 and returns a Java
			// boolean (Z).
			const string __id = "canShow.(Lcom/evvador/android/sdk/inapp/CTInAppNotification;Lkotlin/jvm/functions/Function2;)Z";
			try {
				// The argument buffer lives on the stack. Its two slots match the two parameters
				// in the signature, in order.
				var __args = stackalloc JniArgumentValue[2];
				// A null managed argument is sent as IntPtr.Zero, which the Java method receives
				// as null.
				__args [0] = new JniArgumentValue ((inapp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inapp).Handle);
				__args [1] = new JniArgumentValue ((hasInAppFrequencyLimitsMaxedOut == null) ? IntPtr.Zero : ((global::Java.Lang.Object) hasInAppFrequencyLimitsMaxedOut).Handle);
				// The Java boolean result is returned as is, with no caching or post-processing in
				// C#.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps both wrappers reachable until the Java call has returned, so their handles
				// cannot be finalized while Java is still using them.
				GC.KeepAlive (inapp);
				GC.KeepAlive (hasInAppFrequencyLimitsMaxedOut);
			}
		}

		/// <summary>
		/// Cached delegate for the changeUser callback, created on first request.
		/// </summary>
		static Delegate? cb_changeUser_Ljava_lang_String_;
		static Delegate GetChangeUser_Ljava_lang_String_Handler ()
		{
			if (cb_changeUser_Ljava_lang_String_ == null)
				cb_changeUser_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ChangeUser_Ljava_lang_String_));
			return cb_changeUser_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for changeUser: the Java string argument is converted before the
		/// virtual ChangeUser is called.
		/// </summary>
		static void n_ChangeUser_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.InAppFCManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string without taking ownership of the
			// caller's reference.
			var deviceId = JNIEnv.GetString (native_deviceId, JniHandleOwnership.DoNotTransfer);
			__this.ChangeUser (deviceId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='InAppFCManager']/method[@name='changeUser' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("changeUser", "(Ljava/lang/String;)V", "GetChangeUser_Ljava_lang_String_Handler")]
		public virtual unsafe void ChangeUser (string? deviceId)
		{
			// The key pairs changeUser with a signature of one String parameter and no result.
			const string __id = "changeUser.(Ljava/lang/String;)V";
			// Creates a new JNI local reference for the managed string. It must be released after
			// the call, which the finally block does.
			IntPtr native_deviceId = JNIEnv.NewString (deviceId);
			try {
				var __args = stackalloc JniArgumentValue[1];
				__args [0] = new JniArgumentValue (native_deviceId);
				// Void call, so nothing is read back; any state change happens on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference even if the Java call throws. Without this, repeated
				// calls on one thread would pile up local references.
				JNIEnv.DeleteLocalRef (native_deviceId);
				
			}
		}

		/// <summary>
		/// Cached delegate for the didDismiss callback.
		/// </summary>
		static Delegate? cb_didDismiss_Lcom_evvador_android_sdk_inapp_CTInAppNotification_;
		static Delegate GetDidDismiss_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Handler ()
		{
			if (cb_didDismiss_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ == null)
				cb_didDismiss_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_DidDismiss_Lcom_evvador_android_sdk_inapp_CTInAppNotification_));
			return cb_didDismiss_Lcom_evvador_android_sdk_inapp_CTInAppNotification_;
		}

		/// <summary>
		/// Resolves both the receiver and the notification without taking their references, then
		/// passes the notification to the virtual DidDismiss.
		/// </summary>
		static void n_DidDismiss_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inapp)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.InAppFCManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inapp = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_inapp, JniHandleOwnership.DoNotTransfer);
			__this.DidDismiss (inapp!);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='InAppFCManager']/method[@name='didDismiss' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.inapp.CTInAppNotification']]"
		[Register ("didDismiss", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;)V", "GetDidDismiss_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Handler")]
		public virtual unsafe void DidDismiss (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification inapp)
		{
			// The signature takes one CTInAppNotification and returns void.
			const string __id = "didDismiss.(Lcom/evvador/android/sdk/inapp/CTInAppNotification;)V";
			try {
				var __args = stackalloc JniArgumentValue[1];
				// A null notification is passed to Java as a null reference rather than rejected
				// in C#.
				__args [0] = new JniArgumentValue ((inapp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inapp).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the notification wrapper alive across the JNI call.
				GC.KeepAlive (inapp);
			}
		}

		/// <summary>
		/// Cached delegate for didShow. It uses the two-object, void shape PPLL_V, the same shape
		/// processResponse uses.
		/// </summary>
		static Delegate? cb_didShow_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_;
		static Delegate GetDidShow_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Handler ()
		{
			if (cb_didShow_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ == null)
				cb_didShow_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_DidShow_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_));
			return cb_didShow_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_;
		}

		/// <summary>
		/// Wraps the Context and the notification from Java, then calls the virtual DidShow with
		/// both.
		/// </summary>
		static void n_DidShow_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_inapp)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.InAppFCManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var inapp = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_inapp, JniHandleOwnership.DoNotTransfer);
			__this.DidShow (context, inapp!);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='InAppFCManager']/method[@name='didShow' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.inapp.CTInAppNotification']]"
		[Register ("didShow", "(Landroid/content/Context;Lcom/evvador/android/sdk/inapp/CTInAppNotification;)V", "GetDidShow_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Handler")]
		public virtual unsafe void DidShow (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification inapp)
		{
			// The signature takes a Context followed by a CTInAppNotification; argument order must
			// match it.
			const string __id = "didShow.(Landroid/content/Context;Lcom/evvador/android/sdk/inapp/CTInAppNotification;)V";
			try {
				var __args = stackalloc JniArgumentValue[2];
				// Slot 0 holds the context and slot 1 the notification, matching the order of the
				// parameters in the signature.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((inapp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inapp).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive until the Java call returns.
				GC.KeepAlive (context);
				GC.KeepAlive (inapp);
			}
		}

		/// <summary>
		/// Cached delegate for getInAppID. Its shape PPL_L takes one object and returns an object
		/// handle.
		/// </summary>
		static Delegate? cb_getInAppID_Lcom_evvador_android_sdk_inapp_CTInAppNotification_;
		static Delegate GetGetInAppID_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Handler ()
		{
			if (cb_getInAppID_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ == null)
				cb_getInAppID_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetInAppID_Lcom_evvador_android_sdk_inapp_CTInAppNotification_));
			return cb_getInAppID_Lcom_evvador_android_sdk_inapp_CTInAppNotification_;
		}

		/// <summary>
		/// Java-to-managed path for getInAppID. The managed string result must go back to Java as a
		/// JNI handle.
		/// </summary>
		static IntPtr n_GetInAppID_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inapp)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.InAppFCManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inapp = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_inapp, JniHandleOwnership.DoNotTransfer);
			// Turns the managed result into a new Java string and hands its local reference back
			// to the JNI caller as the return value.
			return JNIEnv.NewString (__this.GetInAppID (inapp!));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='InAppFCManager']/method[@name='getInAppID' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.inapp.CTInAppNotification']]"
		[Register ("getInAppID", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;)Ljava/lang/String;", "GetGetInAppID_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Handler")]
		public virtual unsafe string? GetInAppID (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification inapp)
		{
			// The signature takes a CTInAppNotification and returns a java.lang.String.
			const string __id = "getInAppID.(Lcom/evvador/android/sdk/inapp/CTInAppNotification;)Ljava/lang/String;";
			try {
				var __args = stackalloc JniArgumentValue[1];
				__args [0] = new JniArgumentValue ((inapp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inapp).Handle);
				// The call returns a JNI object reference that this method now owns.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef releases the returned local reference after it is copied into a
				// managed string, so no JNI reference outlives the call.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the notification alive until the Java string has been produced.
				GC.KeepAlive (inapp);
			}
		}

		/// <summary>
		/// Cached delegate for getInAppsCount, which returns an object handle.
		/// </summary>
		static Delegate? cb_getInAppsCount_Landroid_content_Context_;
		static Delegate GetGetInAppsCount_Landroid_content_Context_Handler ()
		{
			if (cb_getInAppsCount_Landroid_content_Context_ == null)
				cb_getInAppsCount_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetInAppsCount_Landroid_content_Context_));
			return cb_getInAppsCount_Landroid_content_Context_;
		}

		/// <summary>
		/// Passes the Context to the virtual GetInAppsCount and returns the resulting JSONArray to
		/// Java as a local JNI handle.
		/// </summary>
		static IntPtr n_GetInAppsCount_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.InAppFCManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Converts the managed wrapper back into a local reference that Java receives as the
			// method result.
			return JNIEnv.ToLocalJniHandle (__this.GetInAppsCount (context));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='InAppFCManager']/method[@name='getInAppsCount' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInAppsCount", "(Landroid/content/Context;)Lorg/json/JSONArray;", "GetGetInAppsCount_Landroid_content_Context_Handler")]
		public virtual unsafe global::Org.Json.JSONArray? GetInAppsCount (global::Android.Content.Context? context)
		{
			// The signature takes a Context and returns an org.json.JSONArray, despite the Count
			// in the name.
			const string __id = "getInAppsCount.(Landroid/content/Context;)Lorg/json/JSONArray;";
			try {
				var __args = stackalloc JniArgumentValue[1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper takes over the returned local reference. A null Java result comes
				// back as a null JSONArray.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for processResponse.
		/// </summary>
		static Delegate? cb_processResponse_Landroid_content_Context_Lorg_json_JSONObject_;
		static Delegate GetProcessResponse_Landroid_content_Context_Lorg_json_JSONObject_Handler ()
		{
			if (cb_processResponse_Landroid_content_Context_Lorg_json_JSONObject_ == null)
				cb_processResponse_Landroid_content_Context_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_ProcessResponse_Landroid_content_Context_Lorg_json_JSONObject_));
			return cb_processResponse_Landroid_content_Context_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Wraps the Context and the JSONObject from Java without taking either reference, then
		/// calls the virtual ProcessResponse.
		/// </summary>
		static void n_ProcessResponse_Landroid_content_Context_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_response)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.InAppFCManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var response = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.ProcessResponse (context, response);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='InAppFCManager']/method[@name='processResponse' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[Register ("processResponse", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "GetProcessResponse_Landroid_content_Context_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void ProcessResponse (global::Android.Content.Context? context, global::Org.Json.JSONObject? response)
		{
			// The signature takes a Context and a JSONObject and returns void.
			const string __id = "processResponse.(Landroid/content/Context;Lorg/json/JSONObject;)V";
			try {
				var __args = stackalloc JniArgumentValue[2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The JSONObject goes to Java by handle, so Java reads the same object rather than
				// a copy made in C#.
				__args [1] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both arguments stay reachable until the Java call completes.
				GC.KeepAlive (context);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for updateLimits. The shape PPLII_V takes one object, two ints and
		/// returns void.
		/// </summary>
		static Delegate? cb_updateLimits_Landroid_content_Context_II;
		static Delegate GetUpdateLimits_Landroid_content_Context_IIHandler ()
		{
			if (cb_updateLimits_Landroid_content_Context_II == null)
				cb_updateLimits_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLII_V (n_UpdateLimits_Landroid_content_Context_II));
			return cb_updateLimits_Landroid_content_Context_II;
		}

		/// <summary>
		/// The ints arrive as plain values and need no lookup. Only the Context is wrapped before
		/// the virtual UpdateLimits is called.
		/// </summary>
		static void n_UpdateLimits_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int perDay, int perSession)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.InAppFCManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.UpdateLimits (context, perDay, perSession);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='InAppFCManager']/method[@name='updateLimits' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("updateLimits", "(Landroid/content/Context;II)V", "GetUpdateLimits_Landroid_content_Context_IIHandler")]
		public virtual unsafe void UpdateLimits (global::Android.Content.Context? context, int perDay, int perSession)
		{
			// "II" in the signature is the two int parameters that follow the Context.
			const string __id = "updateLimits.(Landroid/content/Context;II)V";
			try {
				var __args = stackalloc JniArgumentValue[3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The ints are copied into the buffer by value. For example, UpdateLimits(ctx, 3,
				// 1) fills slot 0 with ctx's handle, slot 1 with 3 and slot 2 with 1.
				__args [1] = new JniArgumentValue (perDay);
				__args [2] = new JniArgumentValue (perSession);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the Context needs keeping alive, since the two ints carry no handle.
				GC.KeepAlive (context);
			}
		}

	}
}
