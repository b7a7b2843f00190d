/*
 * Peer for the Java class com/evvador/android/sdk/response/DisplayUnitResponse, whose Java
 * constructor takes a configuration, a callback manager and a controller manager. Managed code
 * creates the Java object through the public constructor and calls processResponse through
 * ProcessResponse. Java reaches a managed override through the cached handler delegate and the
 * static n_ method. The static member table shared by these paths finds the class, constructor and
 * method by JNI signature.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Evvador.Android.Sdk.Response {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='DisplayUnitResponse']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/response/DisplayUnitResponse", DoNotGenerateAcw=true)]
	public class DisplayUnitResponse : global::Com.Evvador.Android.Sdk.Response.EvvaDorResponse {
		/// <summary>
		/// Member table for this class. Its ManagedPeerType is DisplayUnitResponse, which
		/// ThresholdType reports and which method calls use to choose between virtual and
		/// nonvirtual dispatch.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/response/DisplayUnitResponse", typeof (DisplayUnitResponse));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry for wrapping a Java object that already exists, with transfer deciding who
		/// owns the reference.
		/// </summary>
		protected DisplayUnitResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='DisplayUnitResponse']/constructor[@name='DisplayUnitResponse' and count(parameter)=3 and parameter[1][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[2][@type='com.evvador.android.sdk.BaseCallbackManager'] and parameter[3][@type='com.evvador.android.sdk.ControllerManager']]"
		[Register (".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/BaseCallbackManager;Lcom/evvador/android/sdk/ControllerManager;)V", "")]
		public unsafe DisplayUnitResponse (global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config, global::Com.Evvador.Android.Sdk.BaseCallbackManager callbackManager, global::Com.Evvador.Android.Sdk.ControllerManager controllerManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already set, which would otherwise lead to a second
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The three slots follow the signature order. A null callbackManager, for
				// instance, puts IntPtr.Zero in slot 1, and Java gets null for that parameter.
				__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [1] = new JniArgumentValue ((callbackManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callbackManager).Handle);
				__args [2] = new JniArgumentValue ((controllerManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) controllerManager).Handle);
				// Uses GetType() rather than the declared class, so a managed subclass gets a Java
				// object of the class that fits it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/BaseCallbackManager;Lcom/evvador/android/sdk/ControllerManager;)V", GetType (), __args);
				// TransferLocalRef gives this peer ownership of the local reference returned
				// above.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/BaseCallbackManager;Lcom/evvador/android/sdk/ControllerManager;)V", this, __args);
			} finally {
				// Keeps the three managed arguments alive until the JNI calls return, since Java
				// received only their handles.
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (callbackManager);
				global::System.GC.KeepAlive (controllerManager);
			}
		}

		static Delegate cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the wrapped callback delegate. Register on ProcessResponse
		/// names this method so the runtime can hook up a managed override.
		/// </summary>
		static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
			return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
		}

		static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_stringBody, IntPtr native_context)
		{
			// Each handle is wrapped without transfer because the Java caller keeps ownership; a
			// null Java argument is passed on as null.
			global::Com.Evvador.Android.Sdk.Response.DisplayUnitResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Response.DisplayUnitResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? response = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_response, JniHandleOwnership.DoNotTransfer);
			string? stringBody = JNIEnv.GetString (native_stringBody, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so the override in the managed subclass runs.
			__this.ProcessResponse (response!, stringBody!, context!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='DisplayUnitResponse']/method[@name='processResponse' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register ("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
		public override unsafe void ProcessResponse (global::Org.Json.JSONObject response, string? stringBody, global::Android.Content.Context? context)
		{
			// Makes a Java string local reference from stringBody. The finally block deletes it
			// after the call, whether or not Java throws.
			IntPtr native_stringBody = JNIEnv.NewString (stringBody);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__args [1] = new JniArgumentValue (native_stringBody);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// For an exact DisplayUnitResponse this is a virtual Java call. For a managed
				// subclass it is a nonvirtual call to DisplayUnitResponse's Java method, so base
				// calls from an override do not recurse.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_stringBody);
				global::System.GC.KeepAlive (response);
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
