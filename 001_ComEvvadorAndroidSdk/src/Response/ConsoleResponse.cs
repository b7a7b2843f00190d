/*
 * Peer for the Java class com/evvador/android/sdk/response/ConsoleResponse, built like its sibling
 * response types but from a single configuration object. The constructor creates the Java object,
 * and ProcessResponse forwards to Java's processResponse. The static handler pair lets Java call a
 * managed override. All three work through the static member table keyed by JNI signature.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Evvador.Android.Sdk.Response {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='ConsoleResponse']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/response/ConsoleResponse", DoNotGenerateAcw=true)]
	public class ConsoleResponse : global::Com.Evvador.Android.Sdk.Response.EvvaDorResponse {
		/// <summary>
		/// Each response class keeps its own table, so method lookups resolve against
		/// ConsoleResponse's Java class, not the base class's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/response/ConsoleResponse", typeof (ConsoleResponse));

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
		/// Wraps an existing Java object when a ConsoleResponse reference crosses over from Java;
		/// transfer decides who owns the reference.
		/// </summary>
		protected ConsoleResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='ConsoleResponse']/constructor[@name='ConsoleResponse' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.EvvaDorInstanceConfig']]"
		[Register (".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "")]
		public unsafe ConsoleResponse (global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The peer is already bound to a Java object, so nothing is created here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One slot for the one parameter. A null config is sent as IntPtr.Zero and reaches
				// the Java constructor as null.
				__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", GetType (), __args);
				// The new object's local reference is handed to this peer before the second step
				// finishes construction, so Handle is valid from then on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", this, __args);
			} finally {
				// Holds config alive until the JNI calls are done, since only its handle was
				// passed.
				global::System.GC.KeepAlive (config);
			}
		}

		static Delegate cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request and then cached. The runtime asks for it through the Register
		/// attribute when a managed subclass overrides ProcessResponse.
		/// </summary>
		static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
			return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
		}

		static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_stringBody, IntPtr native_context)
		{
			// Wraps the handles without taking ownership, because Java still holds these
			// references; nulls from Java stay null.
			global::Com.Evvador.Android.Sdk.Response.ConsoleResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Response.ConsoleResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? response = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_response, JniHandleOwnership.DoNotTransfer);
			string? stringBody = JNIEnv.GetString (native_stringBody, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.ProcessResponse (response!, stringBody!, context!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='ConsoleResponse']/method[@name='processResponse' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register ("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
		public override unsafe void ProcessResponse (global::Org.Json.JSONObject response, string? stringBody, global::Android.Content.Context? context)
		{
			// A null stringBody yields IntPtr.Zero, which Java receives as null. Any Java string
			// made here is released in the finally block.
			IntPtr native_stringBody = JNIEnv.NewString (stringBody);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__args [1] = new JniArgumentValue (native_stringBody);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The call is virtual in Java only when the instance is exactly ConsoleResponse. A
				// managed subclass gets a nonvirtual call to this class's Java method, which keeps
				// a base call inside an override from recursing.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_stringBody);
				global::System.GC.KeepAlive (response);
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
