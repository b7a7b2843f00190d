/*
 * Abstract managed base for the Java class com/evvador/android/sdk/response/EvvaDorResponse, which
 * the other response peers extend. It exposes the Java boolean field isFullResponse as a property
 * and creates the Java object through a no-argument constructor. It carries the same
 * processResponse bridge as its subclasses: a virtual ProcessResponse that calls Java, and a
 * cached handler delegate through which Java calls a managed override. All of these look members
 * up through the static table declared further down.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Evvador.Android.Sdk.Response {
	
	[global::Android.Runtime.Register ("com/evvador/android/sdk/response/EvvaDorResponse", DoNotGenerateAcw=true)]
	public abstract class EvvaDorResponse : Java.Lang.Object {
		/// <summary>
		/// Resolved through _members, which is declared below. Because this is a property, it is
		/// read only after static initialization has run, so the order of the declarations does not
		/// matter.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// The subclasses and the invoker chain to this constructor when wrapping an existing Java
		/// object.
		/// </summary>
		protected EvvaDorResponse (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
		
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evvador/android/sdk/response/EvvaDorResponse", typeof (EvvaDorResponse));


		/// <summary>
		/// Reads and writes go straight to the Java field each time, so the value is never cached
		/// on the managed side. The id is the field name plus its JNI type, Z for boolean.
		/// </summary>
		[global::Android.Runtime.Register ("isFullResponse")]
		public bool IsFullResponse {
			get {
				const string __id = "isFullResponse.Z";
			
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "isFullResponse.Z";
			
				// Stores the value in the Java object itself, so Java code reading isFullResponse
				// sees it at once.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='EvvaDorResponse']/constructor[@name='EvvaDorResponse' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EvvaDorResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the peer exists for a Java object, so construction stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			// A null argument array matches the "()V" signature, since the Java constructor takes
			// no parameters.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the JNI callback delegate, building it only once. The runtime finds this method
		/// by the name given in the Register attribute on ProcessResponse.
		/// </summary>
		static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
			return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
		}

		static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonBody, IntPtr native_stringBody, IntPtr native_context)
		{
			// Wraps this object and the arguments without transfer, as the Java caller owns them,
			// then dispatches to the virtual method so a managed override runs.
			global::Com.Evvador.Android.Sdk.Response.EvvaDorResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Response.EvvaDorResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? jsonBody = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_jsonBody, JniHandleOwnership.DoNotTransfer);
			string stringBody = JNIEnv.GetString (native_stringBody, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.ProcessResponse (jsonBody!, stringBody, context!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='EvvaDorResponse']/method[@name='processResponse' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void ProcessResponse (global::Org.Json.JSONObject jsonBody, string stringBody, global::Android.Content.Context context)
		{
			// Converts stringBody into a Java local reference that is deleted in finally. The JSON
			// and context arguments pass as their existing handles, or as IntPtr.Zero when null.
			IntPtr native_stringBody = JNIEnv.NewString (stringBody);
			try {
								JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((jsonBody == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonBody).Handle);
				__args [1] = new JniArgumentValue (native_stringBody);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Virtual dispatch applies only when the instance's threshold type equals its
				// managed type. Otherwise the Java method is called nonvirtually, so a managed
				// override that calls base.ProcessResponse does not re-enter itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_stringBody);
				GC.KeepAlive (jsonBody);
				GC.KeepAlive (context);
			}
		}

	}
}
