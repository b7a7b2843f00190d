/*
 * Lets C# code create four Java response objects through JNI and call or override their
 * processResponse method; each class is a thin managed peer over the Java class it is registered
 * with, and all four extend a common base response class. A public constructor packs its managed
 * arguments into a stack array of JNI values, has the Java object built for the caller's runtime
 * type, and binds the returned handle to the managed object. ProcessResponse goes the other way on
 * each call: it turns the body string into a Java string, invokes the Java processResponse and
 * then releases that string. When Java calls processResponse on a peer whose managed subclass
 * overrides it, the runtime gets a native delegate from the Get...Handler method named in the
 * Register attribute. That delegate's static target rebuilds managed objects from the raw handles
 * and calls the override. Each class's static _members caches its Java class and method lookups
 * and is shared by every instance of that class.
 */
using System;
using Android.Runtime;
using Java.Interop;

#region CommonLib classes

namespace Com.Evvador.Android.Sdk.Response
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='FeatureFlagResponse']"
    [global::Android.Runtime.Register("com/evvador/android/sdk/response/FeatureFlagResponse", DoNotGenerateAcw=true)]
    public class FeatureFlagResponse : global::Com.Evvador.Android.Sdk.Response.EvvaDorResponse
	{
	/// <summary>
	/// Holds the JNI name of the Java class and the managed type it maps to. The class handle and
	/// the constructor and method lookups used below all go through this one static object, so
	/// every FeatureFlagResponse instance shares them.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/response/FeatureFlagResponse", typeof (FeatureFlagResponse));

	/// <summary>
	/// Hides the base class's class_ref, so code that looks up members on this type gets the
	/// FeatureFlagResponse Java class and not the EvvaDorResponse one.
	/// </summary>
	internal static new IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Overridden so that calls made through the base class's plumbing resolve members against
	/// FeatureFlagResponse's Java class rather than the base Java class. The two attributes only
	/// hide this member from the debugger and from editor member lists.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Gives the Java.Lang.Object machinery the Java class handle for this level of the hierarchy;
	/// it reads the same handle as class_ref.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// The managed counterpart of ThresholdClass: the type _members was built with,
	/// typeof(FeatureFlagResponse).
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java object that already exists instead of creating one; transfer tells the base
	/// class whether it takes over javaReference or leaves it to the caller. The body is empty, so
	/// no Java constructor runs on this path.
	/// </summary>
	protected FeatureFlagResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='FeatureFlagResponse']/constructor[@name='FeatureFlagResponse' and count(parameter)=2 and parameter[1][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[2][@type='com.evvador.android.sdk.ControllerManager']]"
	[global::Android.Runtime.Register (".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/ControllerManager;)V", "")]
	public unsafe FeatureFlagResponse (global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config, global::Com.Evvador.Android.Sdk.ControllerManager controllerManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base call above attaches no Java object, so a non-zero Handle means a peer was bound
		// before this body ran. Building a second Java object would leave two for one managed
		// object, so the constructor returns without calling Java.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// Two slots, one per parameter in the constructor's JNI signature. The stack array
			// lasts until this constructor returns, which covers both JNI calls that read it.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null managed argument becomes IntPtr.Zero, which Java receives as null. Otherwise
			// the wrapper's existing handle is passed, and no new reference is made.
			__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			__args [1] = new JniArgumentValue ((controllerManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) controllerManager).Handle);
			// Passing this.GetType() instead of typeof(FeatureFlagResponse) lets a managed
			// subclass get an object of its own registered Java class. The descriptor must match
			// the Register attribute exactly; the trailing V marks the void return of a JNI
			// constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/ControllerManager;)V", this.GetType (), __args);
			// The handle is bound before the Java constructor finishes, so any callback that
			// constructor makes into an overridden managed method already finds this peer.
			// TransferLocalRef hands the returned local reference to this object to manage.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same descriptor and argument values that were given
			// to the start step.
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/ControllerManager;)V", this, __args);
		} finally {
			// __args holds only raw handles, so these calls keep the managed wrappers, and with
			// them their Java references, reachable until both JNI calls have finished, even if
			// one of them throws.
			global::System.GC.KeepAlive (config);
			global::System.GC.KeepAlive (controllerManager);
		}
	}

	/// <summary>
	/// Caches the delegate used for Java-to-managed calls of processResponse. Keeping it in a
	/// static field stops it from being collected while Java still holds the native entry point
	/// made from it.
	/// </summary>
	static Delegate? cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
	/// <summary>
	/// This is the handler method named in the Register attribute on ProcessResponse; the runtime
	/// calls it when a managed subclass overrides that method. The first call builds the delegate,
	/// and later calls return the same one.
	/// </summary>
	static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler ()
	{
		// The cast picks a delegate type whose shape matches n_ProcessResponse: five IntPtr
		// parameters and no return value.
		if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
			cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
		return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
	}

	/// <summary>
	/// Java reaches this entry point when processResponse is called on an object backed by a
	/// managed subclass. jnienv and native__this identify the call and its receiver; the other
	/// three are JNI references to the arguments.
	/// </summary>
	static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_stringBody, IntPtr native_context)
	{
		// DoNotTransfer is used for every handle because these references belong to the JNI call
		// frame, not to the managed objects built from them.
		global::Com.Evvador.Android.Sdk.Response.FeatureFlagResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Response.FeatureFlagResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Org.Json.JSONObject? response = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_response, JniHandleOwnership.DoNotTransfer);
		// Copies the Java string's characters into a managed string; the Java reference itself
		// stays with the caller.
		string? stringBody = global::Android.Runtime.JNIEnv.GetString (native_stringBody, JniHandleOwnership.DoNotTransfer);
		global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
		// The ! operators only silence nullable warnings and check nothing at run time, so a null
		// from Java reaches ProcessResponse as null. The call is virtual, so it lands in the
		// managed override.
		__this.ProcessResponse (response!, stringBody!, context!);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='FeatureFlagResponse']/method[@name='processResponse' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
	public override unsafe void ProcessResponse (global::Org.Json.JSONObject response, string stringBody, global::Android.Content.Context context)
	{
		// Creates a new local reference to a Java copy of stringBody. Unlike response and context,
		// which pass their existing handles, this reference belongs to this method and is deleted
		// in the finally block.
		IntPtr native_stringBody = JNIEnv.NewString (stringBody);
		try {
			// Three slots matching the three parameters of the JNI method signature, in the same
			// order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			__args [1] = new JniArgumentValue (native_stringBody);
			__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The lookup key is the Java method name and its descriptor, joined by a dot. If the
			// Java method throws, the exception comes out here, and the finally block still runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
		} finally {
			// Deleting the local reference in finally frees it even when the Java call throws.
			// Without this, each call would leave one more local reference alive until control
			// returns to Java.
			JNIEnv.DeleteLocalRef (native_stringBody);
			// Keeps alive the wrappers whose raw handles went into __args until Java has returned.
			// The string needs no KeepAlive because its reference is owned and released here.
			global::System.GC.KeepAlive (response);
			global::System.GC.KeepAlive (context);
		}
	}

	}
}

namespace Com.Evvador.Android.Sdk.Response
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='FetchVariablesResponse']"
    [global::Android.Runtime.Register("com/evvador/android/sdk/response/FetchVariablesResponse", DoNotGenerateAcw=true)]
    public class FetchVariablesResponse : global::Com.Evvador.Android.Sdk.Response.EvvaDorResponse
	{
		/// <summary>
		/// Same role as in FeatureFlagResponse, but bound to the FetchVariablesResponse Java class,
		/// so its lookups stay separate from the other response classes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/response/FetchVariablesResponse", typeof (FetchVariablesResponse));

		/// <summary>
		/// Hides the inherited class_ref with the handle of FetchVariablesResponse's own Java
		/// class, taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points the base class's member lookups at FetchVariablesResponse's Java class.
		/// </summary>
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
		/// Used when an existing Java FetchVariablesResponse is wrapped. It attaches to
		/// javaReference according to transfer and runs no Java constructor.
		/// </summary>
		protected FetchVariablesResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='FetchVariablesResponse']/constructor[@name='FetchVariablesResponse' and count(parameter)=3 and parameter[1][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[2][@type='com.evvador.android.sdk.ControllerManager'] and parameter[3][@type='com.evvador.android.sdk.BaseCallbackManager']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/ControllerManager;Lcom/evvador/android/sdk/BaseCallbackManager;)V", "")]
		public unsafe FetchVariablesResponse (global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config, global::Com.Evvador.Android.Sdk.ControllerManager controllerManager, global::Com.Evvador.Android.Sdk.BaseCallbackManager mgr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a Java peer is already attached, so no second Java object is
			// created for this managed one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three slots in descriptor order: config, controllerManager, then mgr. Reordering
				// them would pass Java objects of the wrong class to the Java constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [1] = new JniArgumentValue ((controllerManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) controllerManager).Handle);
				__args [2] = new JniArgumentValue ((mgr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mgr).Handle);
				// The descriptor has three L...; entries, one per reference parameter. It must
				// stay identical to the one given to FinishCreateInstance and to the Register
				// attribute.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/ControllerManager;Lcom/evvador/android/sdk/BaseCallbackManager;)V", this.GetType (), __args);
				// Bound before the Java constructor completes, as in FeatureFlagResponse, so
				// callbacks made during construction find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/ControllerManager;Lcom/evvador/android/sdk/BaseCallbackManager;)V", this, __args);
			} finally {
				// All three wrappers, mgr included, are kept alive, because only their handles
				// were given to Java.
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (controllerManager);
				global::System.GC.KeepAlive (mgr);
			}
		}

		/// <summary>
		/// This class has its own cache, separate from FeatureFlagResponse's even though the
		/// delegate shape is the same, because each registration names a handler in its own class.
		/// </summary>
		static Delegate? cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
			return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Resolves native__this to a FetchVariablesResponse, so Java calls on this class reach its
		/// managed override and not another response class's.
		/// </summary>
		static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_stringBody, IntPtr native_context)
		{
			global::Com.Evvador.Android.Sdk.Response.FetchVariablesResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Response.FetchVariablesResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? response = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_response, JniHandleOwnership.DoNotTransfer);
			string? stringBody = global::Android.Runtime.JNIEnv.GetString (native_stringBody, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.ProcessResponse (response!, stringBody!, context!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='FetchVariablesResponse']/method[@name='processResponse' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
		public override unsafe void ProcessResponse (global::Org.Json.JSONObject response, string stringBody, global::Android.Content.Context context)
		{
			// The body string is the only argument that needs a new Java object; its local
			// reference is released in finally.
			IntPtr native_stringBody = JNIEnv.NewString (stringBody);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__args [1] = new JniArgumentValue (native_stringBody);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Invokes the Java processResponse on this object's Java peer with the three
				// prepared values.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Runs before the KeepAlive calls; the order does not matter here because the Java
				// call has already returned.
				JNIEnv.DeleteLocalRef (native_stringBody);
				global::System.GC.KeepAlive (response);
				global::System.GC.KeepAlive (context);
			}
		}

	}
}

namespace Com.Evvador.Android.Sdk.Response
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='GeofenceResponse']"
    [global::Android.Runtime.Register("com/evvador/android/sdk/response/GeofenceResponse", DoNotGenerateAcw=true)]
    public class GeofenceResponse : global::Com.Evvador.Android.Sdk.Response.EvvaDorResponse
	{
		/// <summary>
		/// Caches the JNI lookups for the GeofenceResponse Java class, apart from those of the
		/// other classes in this document.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/response/GeofenceResponse", typeof (GeofenceResponse));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java GeofenceResponse; ownership of javaReference follows transfer,
		/// and no Java constructor is called.
		/// </summary>
		protected GeofenceResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='GeofenceResponse']/constructor[@name='GeofenceResponse' and count(parameter)=2 and parameter[1][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[2][@type='com.evvador.android.sdk.BaseCallbackManager']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/BaseCallbackManager;)V", "")]
		public unsafe GeofenceResponse (global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config, global::Com.Evvador.Android.Sdk.BaseCallbackManager callbackManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a peer is already attached to this managed object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two slots, config and callbackManager. Unlike FeatureFlagResponse, this
				// constructor takes a callback manager rather than a controller manager, and its
				// descriptor reflects that.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [1] = new JniArgumentValue ((callbackManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callbackManager).Handle);
				// Creates the Java object for the runtime type, which is GeofenceResponse unless a
				// managed subclass is being constructed.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/BaseCallbackManager;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/BaseCallbackManager;)V", this, __args);
			} finally {
				// Only handles went into __args, so both wrappers must stay reachable until
				// construction has finished.
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (callbackManager);
			}
		}

		static Delegate? cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the handler delegate on the first request and reuses it after that.
		/// </summary>
		static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
			return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Converts the receiver and the three argument handles, taking ownership of none of them,
		/// then calls the virtual ProcessResponse.
		/// </summary>
		static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_stringBody, IntPtr native_context)
		{
			global::Com.Evvador.Android.Sdk.Response.GeofenceResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Response.GeofenceResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? response = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_response, JniHandleOwnership.DoNotTransfer);
			string? stringBody = global::Android.Runtime.JNIEnv.GetString (native_stringBody, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.ProcessResponse (response!, stringBody!, context!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='GeofenceResponse']/method[@name='processResponse' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
		public override unsafe void ProcessResponse (global::Org.Json.JSONObject response, string stringBody, global::Android.Content.Context context)
		{
			// A new Java string for stringBody, which is the only reference this method owns.
			IntPtr native_stringBody = JNIEnv.NewString (stringBody);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__args [1] = new JniArgumentValue (native_stringBody);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Calls the Java processResponse; a Java exception surfaces here, and the finally
				// block still cleans up.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_stringBody);
				global::System.GC.KeepAlive (response);
				global::System.GC.KeepAlive (context);
			}
		}

	}
}

namespace Com.Evvador.Android.Sdk.Response
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='InAppResponse']"
	[global::Android.Runtime.Register("com/evvador/android/sdk/response/InAppResponse", DoNotGenerateAcw=true)]
	public class InAppResponse : global::Com.Evvador.Android.Sdk.Response.EvvaDorResponse
	{
		/// <summary>
		/// Caches the JNI lookups for the InAppResponse Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/response/InAppResponse", typeof (InAppResponse));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java InAppResponse without constructing a new one; transfer decides
		/// who owns javaReference.
		/// </summary>
		protected InAppResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='InAppResponse']/constructor[@name='InAppResponse' and count(parameter)=6 and parameter[1][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[2][@type='com.evvador.android.sdk.ControllerManager'] and parameter[3][@type='boolean'] and parameter[4][@type='com.evvador.android.sdk.inapp.store.preference.StoreRegistry'] and parameter[5][@type='com.evvador.android.sdk.inapp.TriggerManager'] and parameter[6][@type='com.evvador.android.sdk.CoreMetaData']]"
        [global::Android.Runtime.Register (".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/ControllerManager;ZLcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;Lcom/evvador/android/sdk/inapp/TriggerManager;Lcom/evvador/android/sdk/CoreMetaData;)V", "")]
        public unsafe InAppResponse (global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config, global::Com.Evvador.Android.Sdk.ControllerManager controllerManager, bool isSendTest, global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.StoreRegistry storeRegistry, global::Com.Evvador.Android.Sdk.Inapp.TriggerManager triggerManager, global::Com.Evvador.Android.Sdk.CoreMetaData coreMetaData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns if a Java peer is already attached, so only one Java object backs this
            // managed object.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try {
                // Six slots matching the six constructor parameters in order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
                __args [1] = new JniArgumentValue ((controllerManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) controllerManager).Handle);
                // The bool is passed by value, so it needs no handle, no null check and no
                // KeepAlive. It fills the Z position of the descriptor.
                __args [2] = new JniArgumentValue (isSendTest);
                // storeRegistry, triggerManager and coreMetaData follow the same rule of null to
                // IntPtr.Zero as the first two arguments.
                __args [3] = new JniArgumentValue ((storeRegistry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) storeRegistry).Handle);
                __args [4] = new JniArgumentValue ((triggerManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) triggerManager).Handle);
                __args [5] = new JniArgumentValue ((coreMetaData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) coreMetaData).Handle);
                // The descriptor lists five reference types and one Z, in the same order as
                // __args: config, controllerManager, isSendTest, storeRegistry, triggerManager,
                // coreMetaData.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/ControllerManager;ZLcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;Lcom/evvador/android/sdk/inapp/TriggerManager;Lcom/evvador/android/sdk/CoreMetaData;)V", this.GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/ControllerManager;ZLcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;Lcom/evvador/android/sdk/inapp/TriggerManager;Lcom/evvador/android/sdk/CoreMetaData;)V", this, __args);
            } finally {
				// The five KeepAlive calls cover every reference argument; isSendTest is left out
				// because its value was copied into __args.
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (controllerManager);
				global::System.GC.KeepAlive (storeRegistry);
				global::System.GC.KeepAlive (triggerManager);
				global::System.GC.KeepAlive (coreMetaData);
			}
        }

		/// <summary>
		/// This class's own cache for the processResponse callback delegate.
		/// </summary>
		static Delegate? cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
			return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Java enters here for processResponse on an InAppResponse whose managed subclass
		/// overrides the method.
		/// </summary>
		static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_stringBody, IntPtr native_context)
		{
			global::Com.Evvador.Android.Sdk.Response.InAppResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Response.InAppResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? response = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_response, JniHandleOwnership.DoNotTransfer);
			string? stringBody = global::Android.Runtime.JNIEnv.GetString (native_stringBody, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// As in the other classes, null arguments from Java pass unchecked into
			// ProcessResponse.
			__this.ProcessResponse (response!, stringBody!, context!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='InAppResponse']/method[@name='processResponse' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
		public override unsafe void ProcessResponse (global::Org.Json.JSONObject response, string stringBody, global::Android.Content.Context context)
		{
			// Only stringBody gets a new local reference; response and context reuse the handles
			// they already have.
			IntPtr native_stringBody = JNIEnv.NewString (stringBody);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__args [1] = new JniArgumentValue (native_stringBody);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Looks up and invokes processResponse through this class's _members, with the
				// descriptor used in the Register attribute.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Frees the string's local reference whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_stringBody);
				global::System.GC.KeepAlive (response);
				global::System.GC.KeepAlive (context);
			}
		}
	}
}

#endregion
