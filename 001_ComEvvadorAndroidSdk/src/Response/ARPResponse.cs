/*
 * Gives managed code a peer for the Java class com/evvador/android/sdk/response/ARPResponse.
 * Constructing it creates the Java object from four peer handles. ProcessResponse forwards its
 * three arguments to Java's processResponse, and the static handler pair carries Java's calls to
 * processResponse back into a managed override. Every lookup of the Java class, constructor or
 * method goes through the one static member table, keyed by JNI signature.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Evvador.Android.Sdk.Response {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='ARPResponse']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/response/ARPResponse", DoNotGenerateAcw=true)]
	public class ARPResponse : global::Com.Evvador.Android.Sdk.Response.EvvaDorResponse {
		/// <summary>
		/// Bound to both the Java class name and this managed type. ManagedPeerType, which
		/// ThresholdType returns, is what lets calls tell an exact ARPResponse apart from a managed
		/// subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/response/ARPResponse", typeof (ARPResponse));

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
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// this peer takes over the given reference.
		/// </summary>
		protected ARPResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='ARPResponse']/constructor[@name='ARPResponse' and count(parameter)=4 and parameter[1][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[2][@type='com.evvador.android.sdk.network.NetworkManager'] and parameter[3][@type='com.evvador.android.sdk.validation.Validator'] and parameter[4][@type='com.evvador.android.sdk.ControllerManager']]"
		[Register (".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/network/NetworkManager;Lcom/evvador/android/sdk/validation/Validator;Lcom/evvador/android/sdk/ControllerManager;)V", "")]
		public unsafe ARPResponse (global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config, global::Com.Evvador.Android.Sdk.Network.NetworkManager networkManager, global::Com.Evvador.Android.Sdk.Validation.Validator validator, global::Com.Evvador.Android.Sdk.ControllerManager controllerManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the peer is already bound, for example when Java created the
			// object and the runtime is building its managed side, so no second Java instance is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null argument goes across as IntPtr.Zero, which Java sees as null. With only
				// validator null, slot 2 holds zero and slots 0, 1 and 3 hold their peers'
				// handles.
				__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [1] = new JniArgumentValue ((networkManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) networkManager).Handle);
				__args [2] = new JniArgumentValue ((validator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) validator).Handle);
				__args [3] = new JniArgumentValue ((controllerManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) controllerManager).Handle);
				// Creation is split around SetHandle. The first step returns a local reference to
				// a new Java object of the class that fits GetType(), SetHandle hands that
				// reference to this peer, and the second step completes construction with the same
				// signature and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/network/NetworkManager;Lcom/evvador/android/sdk/validation/Validator;Lcom/evvador/android/sdk/ControllerManager;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/network/NetworkManager;Lcom/evvador/android/sdk/validation/Validator;Lcom/evvador/android/sdk/ControllerManager;)V", this, __args);
			} finally {
				// Only raw handles were passed, so KeepAlive holds each managed argument, and with
				// it its Java reference, until the JNI calls have returned, including when one of
				// them throws.
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (networkManager);
				global::System.GC.KeepAlive (validator);
				global::System.GC.KeepAlive (controllerManager);
			}
		}

		static Delegate cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ProcessResponse, so the runtime asks for it when a
		/// managed subclass overrides that method. The delegate is wrapped by JNINativeWrapper,
		/// built once and cached in the field above.
		/// </summary>
		static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
			return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
		}

		static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_stringBody, IntPtr native_context)
		{
			// Java owns these references for the length of the call, so each handle is wrapped
			// without transfer. A Java null becomes null and is passed on as it is, despite the
			// null-forgiving operators.
			global::Com.Evvador.Android.Sdk.Response.ARPResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Response.ARPResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? response = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_response, JniHandleOwnership.DoNotTransfer);
			string? stringBody = JNIEnv.GetString (native_stringBody, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so the managed override receives the call.
			__this.ProcessResponse (response!, stringBody!, context!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='ARPResponse']/method[@name='processResponse' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register ("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
		public override unsafe void ProcessResponse (global::Org.Json.JSONObject response, string? stringBody, global::Android.Content.Context? context)
		{
			// Copies the managed string into a new Java local reference, which the finally block
			// deletes so that repeated calls do not fill the local reference table.
			IntPtr native_stringBody = JNIEnv.NewString (stringBody);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__args [1] = new JniArgumentValue (native_stringBody);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// If this object's managed type is exactly ARPResponse, the call is virtual in
				// Java. For a managed subclass it goes nonvirtually to ARPResponse's Java method,
				// so an override that calls base does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_stringBody);
				global::System.GC.KeepAlive (response);
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
