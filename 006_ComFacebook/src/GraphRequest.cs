/*
 * Binds the Java GraphRequest class for managed code. It exposes constants mirrored from its
 * static fields, constructors with growing argument lists, property wrappers over its Java getters
 * and setters, and static methods that build, batch and run requests. Each member turns its
 * managed arguments into JNI values and calls through the shared _members table. It then frees the
 * local references it made and keeps argument wrappers alive until the call ends. Four nested
 * callback interfaces each come with an invoker class. The invoker wraps a Java implementation for
 * managed callers and passes Java calls into managed implementations. A nested Companion wrapper
 * repeats the static methods as instance calls on the companion object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']"
	[Register ("com/facebook/GraphRequest", DoNotGenerateAcw=true)]
	public sealed partial class GraphRequest : Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/field[@name='ACCESS_TOKEN_PARAM']"
		[Register ("ACCESS_TOKEN_PARAM")]
		public const string AccessTokenParam = (string) ("access_token");

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/field[@name='FIELDS_PARAM']"
		[Register ("FIELDS_PARAM")]
		public const string FieldsParam = (string) ("fields");

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/field[@name='MAXIMUM_BATCH_SIZE']"
		[Register ("MAXIMUM_BATCH_SIZE")]
		public const int MaximumBatchSize = (int) 50;

		/// <summary>
		/// JNI handle of the Java GraphRequest class, read from the shared member table. The nested
		/// Companion and the invokers each have their own table and handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Returns the shared table, so base-class helpers and the invocation code below resolve
		/// against GraphRequest and not java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports the Java class this binding covers to the base class. It is read from the same
		/// table as class_ref, so the two cannot disagree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. It is the type registered with _members, which is
		/// GraphRequest itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a GraphRequest comes back from Java, for example from the factory methods.
		/// transfer decides whether the new wrapper owns the reference it receives.
		/// </summary>
		internal GraphRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/constructor[@name='GraphRequest' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GraphRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the runtime is building this peer for an existing Java
			// object. Creating another would leave two Java objects for one managed one.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// With no arguments, null takes the place of the argument array, and "()V" selects the
			// Java no-argument constructor. GetType gives the runtime type, which is GraphRequest
			// itself because the class is sealed.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The new handle is bound before FinishCreateInstance, so this peer is already
			// registered when creation completes. TransferLocalRef makes this object the owner of
			// the reference.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Must use the same signature as StartCreateInstance. The two calls together create
			// the Java object and run its constructor with the same arguments.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/constructor[@name='GraphRequest' and count(parameter)=1 and parameter[1][@type='com.facebook.AccessToken']]"
		[Register (".ctor", "(Lcom/facebook/AccessToken;)V", "")]
		public unsafe GraphRequest (global::Com.Facebook.AccessToken? accessToken) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the other constructors. It applies to every overload, since the
			// runtime may bind a handle before any of them runs.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null token reaches Java as null. The wrapper's existing handle is passed as
				// is, with no new reference created.
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lcom/facebook/AccessToken;)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/facebook/AccessToken;)V", this, __args);
			} finally {
				// Holds the token wrapper until the call is over. Otherwise a finalizer could free
				// its Java reference while the raw handle is still in use.
				global::System.GC.KeepAlive (accessToken);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/constructor[@name='GraphRequest' and count(parameter)=2 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/facebook/AccessToken;Ljava/lang/String;)V", "")]
		public unsafe GraphRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// The Java string is made before the try block. If creating it throws, nothing is left
			// to free; once it exists, the finally block always deletes it.
			IntPtr native_graphPath = JNIEnv.NewString (graphPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_graphPath);
				// The JNI signature lists the parameter types in order. Adding or reordering
				// parameters means changing both this string and the Register attribute.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lcom/facebook/AccessToken;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/facebook/AccessToken;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the string's local reference once the constructor has finished. Java
				// keeps its own reference if it stored the path, so this deletion does not affect
				// the request.
				JNIEnv.DeleteLocalRef (native_graphPath);
				global::System.GC.KeepAlive (accessToken);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/constructor[@name='GraphRequest' and count(parameter)=3 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.os.Bundle']]"
		[Register (".ctor", "(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;)V", "")]
		public unsafe GraphRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Android.OS.Bundle? parameters) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The early return comes before NewString, so the string is never created when the
			// peer already has a handle.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			IntPtr native_graphPath = JNIEnv.NewString (graphPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_graphPath);
				// The Bundle is passed by its handle, so the Java request is given that same
				// Bundle object and not a managed copy of its contents.
				__args [2] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;)V", this, __args);
			} finally {
				// Only graphPath was created here, so it is the only reference deleted. The token
				// and Bundle handles belong to their wrappers and are only kept alive.
				JNIEnv.DeleteLocalRef (native_graphPath);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (parameters);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/constructor[@name='GraphRequest' and count(parameter)=4 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.os.Bundle'] and parameter[4][@type='com.facebook.HttpMethod']]"
		[Register (".ctor", "(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/HttpMethod;)V", "")]
		public unsafe GraphRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Android.OS.Bundle? parameters, global::Com.Facebook.HttpMethod? httpMethod) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return. It leaves the four-argument overload free of side effects when a
			// peer already exists.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			IntPtr native_graphPath = JNIEnv.NewString (graphPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_graphPath);
				__args [2] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				// httpMethod is a Java object wrapper, so it is passed by handle and can be null,
				// like the other reference arguments.
				__args [3] = new JniArgumentValue ((httpMethod == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpMethod).Handle);
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/HttpMethod;)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/HttpMethod;)V", this, __args);
			} finally {
				// The order of cleanup does not matter: deleting the string and the KeepAlive
				// calls act on separate objects.
				JNIEnv.DeleteLocalRef (native_graphPath);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (parameters);
				global::System.GC.KeepAlive (httpMethod);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/constructor[@name='GraphRequest' and count(parameter)=5 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.os.Bundle'] and parameter[4][@type='com.facebook.HttpMethod'] and parameter[5][@type='com.facebook.GraphRequest.Callback']]"
		[Register (".ctor", "(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/HttpMethod;Lcom/facebook/GraphRequest$Callback;)V", "")]
		public unsafe GraphRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Android.OS.Bundle? parameters, global::Com.Facebook.HttpMethod? httpMethod, global::Com.Facebook.GraphRequest.ICallback? callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the shorter overloads.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			IntPtr native_graphPath = JNIEnv.NewString (graphPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_graphPath);
				__args [2] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				__args [3] = new JniArgumentValue ((httpMethod == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpMethod).Handle);
				// The cast to Java.Lang.Object requires every non-null ICallback implementation to
				// derive from it. An implementation that does not would throw InvalidCastException
				// here before the call is made.
				__args [4] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/HttpMethod;Lcom/facebook/GraphRequest$Callback;)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/HttpMethod;Lcom/facebook/GraphRequest$Callback;)V", this, __args);
			} finally {
				// Frees the single string created here and keeps the four wrapper arguments alive
				// until the constructor has returned.
				JNIEnv.DeleteLocalRef (native_graphPath);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (parameters);
				global::System.GC.KeepAlive (httpMethod);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/constructor[@name='GraphRequest' and count(parameter)=6 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.os.Bundle'] and parameter[4][@type='com.facebook.HttpMethod'] and parameter[5][@type='com.facebook.GraphRequest.Callback'] and parameter[6][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/HttpMethod;Lcom/facebook/GraphRequest$Callback;Ljava/lang/String;)V", "")]
		public unsafe GraphRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Android.OS.Bundle? parameters, global::Com.Facebook.HttpMethod? httpMethod, global::Com.Facebook.GraphRequest.ICallback? callback, string? version) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return. Both strings below are created only after this check.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			IntPtr native_graphPath = JNIEnv.NewString (graphPath);
			// version gets its own Java string, separate from graphPath. Both are freed in the
			// finally block.
			IntPtr native_version = JNIEnv.NewString (version);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_graphPath);
				__args [2] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				__args [3] = new JniArgumentValue ((httpMethod == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpMethod).Handle);
				__args [4] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// version is the last JNI argument, matching the trailing Ljava/lang/String; in
				// the signature. It is distinct from the graphPath string at index 1.
				__args [5] = new JniArgumentValue (native_version);
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/HttpMethod;Lcom/facebook/GraphRequest$Callback;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/HttpMethod;Lcom/facebook/GraphRequest$Callback;Ljava/lang/String;)V", this, __args);
			} finally {
				// Both string references are deleted. The four wrapper arguments are only kept
				// alive, because their references belong to the wrappers.
				JNIEnv.DeleteLocalRef (native_graphPath);
				JNIEnv.DeleteLocalRef (native_version);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (parameters);
				global::System.GC.KeepAlive (httpMethod);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getAccessToken' and count(parameter)=0]"
		public unsafe global::Com.Facebook.AccessToken? AccessToken {
			[Register ("getAccessToken", "()Lcom/facebook/AccessToken;", "")]
			get {
				// Reads through the Java getter on every access and stores nothing on the managed
				// side, so a value set from Java is visible here at once.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAccessToken.()Lcom/facebook/AccessToken;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.AccessToken> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccessToken", "(Lcom/facebook/AccessToken;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Setting null sends a Java null to setAccessToken. What that does to the
					// request is decided by the Java setter.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAccessToken.(Lcom/facebook/AccessToken;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getBatchEntryDependsOn' and count(parameter)=0]"
		public unsafe string? BatchEntryDependsOn {
			[Register ("getBatchEntryDependsOn", "()Ljava/lang/String;", "")]
			get {
				// Converts the returned Java string and frees its local reference in one step. A
				// Java null gives a null managed string, which the nullable property type allows.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBatchEntryDependsOn.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBatchEntryDependsOn", "(Ljava/lang/String;)V", "")]
			set {
				// Each assignment creates a new Java string local reference, used only for this
				// call and deleted in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBatchEntryDependsOn.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getBatchEntryName' and count(parameter)=0]"
		public unsafe string? BatchEntryName {
			[Register ("getBatchEntryName", "()Ljava/lang/String;", "")]
			get {
				// Same conversion as BatchEntryDependsOn: a non-virtual call, then GetString with
				// TransferLocalRef.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBatchEntryName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBatchEntryName", "(Ljava/lang/String;)V", "")]
			set {
				// Same string marshalling as the other string setters. The reference lives only
				// for the duration of the setter call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBatchEntryName.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getBatchEntryOmitResultOnSuccess' and count(parameter)=0]"
		public unsafe bool BatchEntryOmitResultOnSuccess {
			[Register ("getBatchEntryOmitResultOnSuccess", "()Z", "")]
			get {
				// Booleans cross JNI by value with no reference to manage, which is why neither
				// accessor needs a try/finally block.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getBatchEntryOmitResultOnSuccess.()Z", this, null);
			}
			[Register ("setBatchEntryOmitResultOnSuccess", "(Z)V", "")]
			set {
				// The bool is placed directly in the argument slot. Nothing is allocated that
				// would need freeing or keeping alive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBatchEntryOmitResultOnSuccess.(Z)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getCallback' and count(parameter)=0]"
		public unsafe global::Com.Facebook.GraphRequest.ICallback? Callback {
			[Register ("getCallback", "()Lcom/facebook/GraphRequest$Callback;", "")]
			get {
				// Asking GetObject for the ICallback type returns the existing managed
				// implementation when one owns the Java object. Otherwise the Java object is
				// wrapped in ICallbackInvoker, as named by the interface's Register attribute.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCallback.()Lcom/facebook/GraphRequest$Callback;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest.ICallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCallback", "(Lcom/facebook/GraphRequest$Callback;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The callback is cast to Java.Lang.Object to get its handle, so a non-null
					// value must derive from that class.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCallback.(Lcom/facebook/GraphRequest$Callback;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getDefaultBatchApplicationId' and count(parameter)=0]"
		public static unsafe string? DefaultBatchApplicationId {
			[Register ("getDefaultBatchApplicationId", "()Ljava/lang/String;", "")]
			get {
				// Static accessor: it goes through StaticMethods with no instance, so the value is
				// shared by all requests in the process and not by one request.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getDefaultBatchApplicationId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDefaultBatchApplicationId", "(Ljava/lang/String;)V", "")]
			set {
				// Sets the static value through setDefaultBatchApplicationId. The Java string
				// reference is freed whether or not the call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.StaticMethods.InvokeVoidMethod ("setDefaultBatchApplicationId.(Ljava/lang/String;)V", __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getGraphObject' and count(parameter)=0]"
		public unsafe global::Org.Json.JSONObject? GraphObject {
			[Register ("getGraphObject", "()Lorg/json/JSONObject;", "")]
			get {
				// Returns the Java JSONObject wrapped as Org.Json.JSONObject. The local reference
				// is handed to that wrapper.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getGraphObject.()Lorg/json/JSONObject;", this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setGraphObject", "(Lorg/json/JSONObject;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The JSONObject handle is passed directly, so the request is given the
					// caller's JSON object and not a copy.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setGraphObject.(Lorg/json/JSONObject;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getGraphPath' and count(parameter)=0]"
		public unsafe string? GraphPath {
			[Register ("getGraphPath", "()Ljava/lang/String;", "")]
			get {
				// The path is read back from Java each time. Setting GraphPath and then reading it
				// goes through setGraphPath and getGraphPath.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getGraphPath.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setGraphPath", "(Ljava/lang/String;)V", "")]
			set {
				// A new Java string is made for each assignment and deleted once setGraphPath
				// returns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setGraphPath.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getHttpMethod' and count(parameter)=0]"
		public unsafe global::Com.Facebook.HttpMethod? HttpMethod {
			[Register ("getHttpMethod", "()Lcom/facebook/HttpMethod;", "")]
			get {
				// HttpMethod is a Java object here, not a managed enum. GetObject wraps the
				// returned instance and takes its reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getHttpMethod.()Lcom/facebook/HttpMethod;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.HttpMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setHttpMethod", "(Lcom/facebook/HttpMethod;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// null is passed through as a Java null. Any default applied for a null method
					// would come from the Java setter.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setHttpMethod.(Lcom/facebook/HttpMethod;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getParameters' and count(parameter)=0]"
		public unsafe global::Android.OS.Bundle? Parameters {
			[Register ("getParameters", "()Landroid/os/Bundle;", "")]
			get {
				// Wraps whatever Bundle the Java getter returns. The wrapper takes ownership of
				// the local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getParameters.()Landroid/os/Bundle;", this, null);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setParameters", "(Landroid/os/Bundle;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The Bundle is passed by handle, so the request receives that Bundle object
					// itself.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setParameters.(Landroid/os/Bundle;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getRelativeUrlForBatchedRequest' and count(parameter)=0]"
		public unsafe string RelativeUrlForBatchedRequest {
			[Register ("getRelativeUrlForBatchedRequest", "()Ljava/lang/String;", "")]
			get {
				// Read-only: only the Java getter is bound. The URL is produced on the Java side
				// from the request's current state each time it is read.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getRelativeUrlForBatchedRequest.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getTag' and count(parameter)=0]"
		public unsafe global::Java.Lang.Object? Tag {
			[Register ("getTag", "()Ljava/lang/Object;", "")]
			get {
				// The tag can be any Java object. GetObject picks an existing managed peer or a
				// plain Java.Lang.Object wrapper for it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTag.()Ljava/lang/Object;", this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTag", "(Ljava/lang/Object;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The setter can store only values that derive from Java.Lang.Object, since
					// the cast is needed to reach a handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTag.(Ljava/lang/Object;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getUrlForSingleRequest' and count(parameter)=0]"
		public unsafe string UrlForSingleRequest {
			[Register ("getUrlForSingleRequest", "()Ljava/lang/String;", "")]
			get {
				// Also read-only, with the same conversion as RelativeUrlForBatchedRequest. Each
				// read asks the Java side again.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUrlForSingleRequest.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='getVersion' and count(parameter)=0]"
		public unsafe string Version {
			[Register ("getVersion", "()Ljava/lang/String;", "")]
			get {
				// The property type is not nullable, but GetString can still give null if the Java
				// getter returns null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setVersion", "(Ljava/lang/String;)V", "")]
			set {
				// Sends a new Java string for the version and deletes that local reference once
				// setVersion returns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setVersion.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='executeAndWait' and count(parameter)=0]"
		[Register ("executeAndWait", "()Lcom/facebook/GraphResponse;", "")]
		public unsafe global::Com.Facebook.GraphResponse? ExecuteAndWait ()
		{
			// Instance form: runs this request through the Java executeAndWait on this object. The
			// GraphResponse comes back wrapped, and the wrapper owns its reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("executeAndWait.()Lcom/facebook/GraphResponse;", this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='executeAndWait' and count(parameter)=1 and parameter[1][@type='com.facebook.GraphRequest']]"
		[Register ("executeAndWait", "(Lcom/facebook/GraphRequest;)Lcom/facebook/GraphResponse;", "")]
		public static unsafe global::Com.Facebook.GraphResponse? ExecuteAndWait (global::Com.Facebook.GraphRequest? request)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Static overload with the request as an argument. A null request is sent as a
				// Java null to the static Java method.
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				// Uses StaticMethods, so no GraphRequest instance is needed. The Companion class
				// below has an instance-based version of the same operation.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("executeAndWait.(Lcom/facebook/GraphRequest;)Lcom/facebook/GraphResponse;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='executeBatchAndWait' and count(parameter)=1 and parameter[1][@type='com.facebook.GraphRequest...']]"
		[Register ("executeBatchAndWait", "([Lcom/facebook/GraphRequest;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Facebook.GraphResponse> ExecuteBatchAndWait (params global::Com.Facebook.GraphRequest[] requests)
		{
			// NewArray builds a Java GraphRequest[] holding the handles of the managed elements.
			// Because of params, a call with no arguments passes an empty array.
			IntPtr native_requests = JNIEnv.NewArray (requests);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_requests);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("executeBatchAndWait.([Lcom/facebook/GraphRequest;)Ljava/util/List;", __args);
				// FromJniHandle wraps the returned java.util.List as an IList of GraphResponse,
				// backed by the Java list, and takes its local reference.
				return global::Android.Runtime.JavaList<global::Com.Facebook.GraphResponse>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// CopyArray writes the Java array's elements back into the managed array, so any
				// slot the Java side replaced is seen by the caller. The array reference is then
				// freed. Both steps are skipped when requests is null.
				if (requests != null) {
					JNIEnv.CopyArray (native_requests, requests);
					JNIEnv.DeleteLocalRef (native_requests);
				}
				global::System.GC.KeepAlive (requests);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='executeBatchAndWait' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register ("executeBatchAndWait", "(Ljava/util/Collection;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Facebook.GraphResponse> ExecuteBatchAndWait (global::System.Collections.Generic.ICollection<global::Com.Facebook.GraphRequest> requests)
		{
			// ToLocalJniHandle turns the managed collection into a Java collection local
			// reference. Unlike the array overload, nothing is copied back after the call.
			IntPtr native_requests = global::Android.Runtime.JavaCollection<global::Com.Facebook.GraphRequest>.ToLocalJniHandle (requests);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_requests);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("executeBatchAndWait.(Ljava/util/Collection;)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList<global::Com.Facebook.GraphResponse>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The collection reference is deleted on every path, including when the Java
				// method throws.
				JNIEnv.DeleteLocalRef (native_requests);
				global::System.GC.KeepAlive (requests);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='executeConnectionAndWait' and count(parameter)=2 and parameter[1][@type='java.net.HttpURLConnection'] and parameter[2][@type='java.util.Collection']]"
		[Register ("executeConnectionAndWait", "(Ljava/net/HttpURLConnection;Ljava/util/Collection;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Facebook.GraphResponse> ExecuteConnectionAndWait (global::Java.Net.HttpURLConnection? connection, global::System.Collections.Generic.ICollection<global::Com.Facebook.GraphRequest> requests)
		{
			// The collection is converted before the try block, so it exists for the whole call
			// and is always deleted afterwards.
			IntPtr native_requests = global::Android.Runtime.JavaCollection<global::Com.Facebook.GraphRequest>.ToLocalJniHandle (requests);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null connection goes to Java as null. Whether that is accepted depends on the
				// Java method.
				__args [0] = new JniArgumentValue ((connection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) connection).Handle);
				__args [1] = new JniArgumentValue (native_requests);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("executeConnectionAndWait.(Ljava/net/HttpURLConnection;Ljava/util/Collection;)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList<global::Com.Facebook.GraphResponse>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the converted collection and keeps both managed arguments alive until the
				// result has been wrapped.
				JNIEnv.DeleteLocalRef (native_requests);
				global::System.GC.KeepAlive (connection);
				global::System.GC.KeepAlive (requests);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newCustomAudienceThirdPartyIdRequest' and count(parameter)=3 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("newCustomAudienceThirdPartyIdRequest", "(Lcom/facebook/AccessToken;Landroid/content/Context;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest? NewCustomAudienceThirdPartyIdRequest (global::Com.Facebook.AccessToken? accessToken, global::Android.Content.Context? context, global::Com.Facebook.GraphRequest.ICallback? callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// All three arguments are wrappers passed by handle. No local references are
				// created, so the finally block only keeps them alive.
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Calls the static Java factory. The result is a new GraphRequest wrapper that
				// owns its reference. The return type is nullable to allow a null result.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newCustomAudienceThirdPartyIdRequest.(Lcom/facebook/AccessToken;Landroid/content/Context;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newCustomAudienceThirdPartyIdRequest' and count(parameter)=4 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("newCustomAudienceThirdPartyIdRequest", "(Lcom/facebook/AccessToken;Landroid/content/Context;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest? NewCustomAudienceThirdPartyIdRequest (global::Com.Facebook.AccessToken? accessToken, global::Android.Content.Context? context, string? applicationId, global::Com.Facebook.GraphRequest.ICallback? callback)
		{
			// The application id is the one argument that needs a new Java string. Its local
			// reference is freed in the finally block.
			IntPtr native_applicationId = JNIEnv.NewString (applicationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [2] = new JniArgumentValue (native_applicationId);
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newCustomAudienceThirdPartyIdRequest.(Lcom/facebook/AccessToken;Landroid/content/Context;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the id string and keeps the three wrappers alive. The same cleanup
				// pattern appears in every factory below.
				JNIEnv.DeleteLocalRef (native_applicationId);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newDeleteObjectRequest' and count(parameter)=3 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("newDeleteObjectRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest? NewDeleteObjectRequest (global::Com.Facebook.AccessToken? accessToken, string? id, global::Com.Facebook.GraphRequest.ICallback? callback)
		{
			// id is sent to Java as a new string that lives only for this call.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_id);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The delete request is only built here. Nothing is sent until one of the execute
				// methods is called with the returned request.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newDeleteObjectRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newGraphPathRequest' and count(parameter)=3 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("newGraphPathRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest? NewGraphPathRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Com.Facebook.GraphRequest.ICallback? callback)
		{
			// The path string is made before the try block so the finally block can free it on
			// every path.
			IntPtr native_graphPath = JNIEnv.NewString (graphPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_graphPath);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Calls the static newGraphPathRequest. The returned request's path and callback
				// are set by the Java factory.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newGraphPathRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_graphPath);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newMeRequest' and count(parameter)=2 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='com.facebook.GraphRequest.GraphJSONObjectCallback']]"
		[Register ("newMeRequest", "(Lcom/facebook/AccessToken;Lcom/facebook/GraphRequest$GraphJSONObjectCallback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest NewMeRequest (global::Com.Facebook.AccessToken? accessToken, global::Com.Facebook.GraphRequest.IGraphJSONObjectCallback? callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				// This callback is an IGraphJSONObjectCallback, not ICallback. Its onCompleted
				// receives a JSONObject alongside the response, as the invoker further down shows.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newMeRequest.(Lcom/facebook/AccessToken;Lcom/facebook/GraphRequest$GraphJSONObjectCallback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newMyFriendsRequest' and count(parameter)=2 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='com.facebook.GraphRequest.GraphJSONArrayCallback']]"
		[Register ("newMyFriendsRequest", "(Lcom/facebook/AccessToken;Lcom/facebook/GraphRequest$GraphJSONArrayCallback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest NewMyFriendsRequest (global::Com.Facebook.AccessToken? accessToken, global::Com.Facebook.GraphRequest.IGraphJSONArrayCallback? callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				// Takes an IGraphJSONArrayCallback, whose onCompleted receives a JSONArray, which
				// may be null, along with the response.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newMyFriendsRequest.(Lcom/facebook/AccessToken;Lcom/facebook/GraphRequest$GraphJSONArrayCallback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newPlacesSearchRequest' and count(parameter)=6 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='android.location.Location'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='com.facebook.GraphRequest.GraphJSONArrayCallback']]"
		[Register ("newPlacesSearchRequest", "(Lcom/facebook/AccessToken;Landroid/location/Location;IILjava/lang/String;Lcom/facebook/GraphRequest$GraphJSONArrayCallback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest NewPlacesSearchRequest (global::Com.Facebook.AccessToken? accessToken, global::Android.Locations.Location? location, int radiusInMeters, int resultsLimit, string searchText, global::Com.Facebook.GraphRequest.IGraphJSONArrayCallback? callback)
		{
			// searchText is the only string argument. The two int arguments pass by value and need
			// no cleanup.
			IntPtr native_searchText = JNIEnv.NewString (searchText);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				// radiusInMeters and resultsLimit are sent unchanged with no range check on this
				// side. Any limits are up to the Java method.
				__args [2] = new JniArgumentValue (radiusInMeters);
				__args [3] = new JniArgumentValue (resultsLimit);
				__args [4] = new JniArgumentValue (native_searchText);
				__args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newPlacesSearchRequest.(Lcom/facebook/AccessToken;Landroid/location/Location;IILjava/lang/String;Lcom/facebook/GraphRequest$GraphJSONArrayCallback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_searchText);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (location);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newPostRequest' and count(parameter)=4 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("newPostRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Lorg/json/JSONObject;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest? NewPostRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Org.Json.JSONObject? graphObject, global::Com.Facebook.GraphRequest.ICallback? callback)
		{
			IntPtr native_graphPath = JNIEnv.NewString (graphPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_graphPath);
				// The JSONObject is passed by handle, so the request is built around the caller's
				// JSON object.
				__args [2] = new JniArgumentValue ((graphObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) graphObject).Handle);
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newPostRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Lorg/json/JSONObject;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_graphPath);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (graphObject);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newPostRequestWithBundle' and count(parameter)=4 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.os.Bundle'] and parameter[4][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("newPostRequestWithBundle", "(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest? NewPostRequestWithBundle (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Android.OS.Bundle? parameters, global::Com.Facebook.GraphRequest.ICallback? callback)
		{
			// Same marshalling as NewPostRequest, except a Bundle takes the place of the
			// JSONObject.
			IntPtr native_graphPath = JNIEnv.NewString (graphPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_graphPath);
				__args [2] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newPostRequestWithBundle.(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_graphPath);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (parameters);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newUploadPhotoRequest' and count(parameter)=6 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.graphics.Bitmap'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='android.os.Bundle'] and parameter[6][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("newUploadPhotoRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/graphics/Bitmap;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest? NewUploadPhotoRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Android.Graphics.Bitmap? image, string? caption, global::Android.OS.Bundle? @params, global::Com.Facebook.GraphRequest.ICallback? callback)
		{
			IntPtr native_graphPath = JNIEnv.NewString (graphPath);
			// Two Java strings are made for the path and caption. Both are freed in the finally
			// block, even if the call throws.
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_graphPath);
				// The Bitmap goes by handle, so the Java factory is given the same bitmap object.
				// It is kept alive until the call returns.
				__args [2] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [3] = new JniArgumentValue (native_caption);
				__args [4] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				__args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newUploadPhotoRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/graphics/Bitmap;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes both string references, then keeps the four wrapper arguments alive.
				// These are the same steps as the other two upload overloads.
				JNIEnv.DeleteLocalRef (native_graphPath);
				JNIEnv.DeleteLocalRef (native_caption);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (image);
				global::System.GC.KeepAlive (@params);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newUploadPhotoRequest' and count(parameter)=6 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.net.Uri'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='android.os.Bundle'] and parameter[6][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("newUploadPhotoRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/net/Uri;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest? NewUploadPhotoRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Android.Net.Uri? photoUri, string? caption, global::Android.OS.Bundle? @params, global::Com.Facebook.GraphRequest.ICallback? callback)
		{
			// The Uri overload differs from the Bitmap one only in the type of the third argument
			// and its signature string.
			IntPtr native_graphPath = JNIEnv.NewString (graphPath);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_graphPath);
				// photoUri is an Android Uri wrapper passed by handle. A null value reaches Java
				// as null.
				__args [2] = new JniArgumentValue ((photoUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) photoUri).Handle);
				__args [3] = new JniArgumentValue (native_caption);
				__args [4] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				__args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newUploadPhotoRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/net/Uri;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_graphPath);
				JNIEnv.DeleteLocalRef (native_caption);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (photoUri);
				global::System.GC.KeepAlive (@params);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='newUploadPhotoRequest' and count(parameter)=6 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.File'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='android.os.Bundle'] and parameter[6][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("newUploadPhotoRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
		public static unsafe global::Com.Facebook.GraphRequest? NewUploadPhotoRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Java.IO.File? file, string? caption, global::Android.OS.Bundle? @params, global::Com.Facebook.GraphRequest.ICallback? callback)
		{
			// File-based overload. Strings are marshalled exactly as in the two overloads before
			// it.
			IntPtr native_graphPath = JNIEnv.NewString (graphPath);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
				__args [1] = new JniArgumentValue (native_graphPath);
				// The java.io.File wrapper is passed by handle. Only the path and caption strings
				// are created and freed here.
				__args [2] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				__args [3] = new JniArgumentValue (native_caption);
				__args [4] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				__args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newUploadPhotoRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_graphPath);
				JNIEnv.DeleteLocalRef (native_caption);
				global::System.GC.KeepAlive (accessToken);
				global::System.GC.KeepAlive (file);
				global::System.GC.KeepAlive (@params);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='toHttpConnection' and count(parameter)=1 and parameter[1][@type='com.facebook.GraphRequest...']]"
		[Register ("toHttpConnection", "([Lcom/facebook/GraphRequest;)Ljava/net/HttpURLConnection;", "")]
		public static unsafe global::Java.Net.HttpURLConnection? ToHttpConnection (params global::Com.Facebook.GraphRequest[] requests)
		{
			// Builds a Java array from the managed requests for the static toHttpConnection. It
			// returns a wrapped HttpURLConnection and not responses.
			IntPtr native_requests = JNIEnv.NewArray (requests);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_requests);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toHttpConnection.([Lcom/facebook/GraphRequest;)Ljava/net/HttpURLConnection;", __args);
				return global::Java.Lang.Object.GetObject<global::Java.Net.HttpURLConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// As in ExecuteBatchAndWait, elements are copied back and the array reference is
				// freed only when a managed array was given.
				if (requests != null) {
					JNIEnv.CopyArray (native_requests, requests);
					JNIEnv.DeleteLocalRef (native_requests);
				}
				global::System.GC.KeepAlive (requests);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/method[@name='toHttpConnection' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register ("toHttpConnection", "(Ljava/util/Collection;)Ljava/net/HttpURLConnection;", "")]
		public static unsafe global::Java.Net.HttpURLConnection? ToHttpConnection (global::System.Collections.Generic.ICollection<global::Com.Facebook.GraphRequest> requests)
		{
			// Collection overload. The Java collection built from requests is the only reference
			// this method creates.
			IntPtr native_requests = global::Android.Runtime.JavaCollection<global::Com.Facebook.GraphRequest>.ToLocalJniHandle (requests);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_requests);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toHttpConnection.(Ljava/util/Collection;)Ljava/net/HttpURLConnection;", __args);
				return global::Java.Lang.Object.GetObject<global::Java.Net.HttpURLConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the converted collection. The returned connection wrapper keeps its own
				// reference, taken through TransferLocalRef.
				JNIEnv.DeleteLocalRef (native_requests);
				global::System.GC.KeepAlive (requests);
			}
		}

		/// <summary>
		/// Represents a callback object that will be called when a particular Request completes, successfully, or unsuccessfully.
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/interface[@name='GraphRequest.Callback']"
		[Register ("com/facebook/GraphRequest$Callback", "", "Com.Facebook.GraphRequest/ICallbackInvoker")]
		public partial interface ICallback : IJavaObject {
			/// <summary>
			/// A callback method that can be defined by the user to be called when a particular request completes. Completion includes both successful completions and errors.
			/// </summary>
			/// <param name="response">Returned object containing any resulting output of the request, along with information about any errors.</param>
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/interface[@name='GraphRequest.Callback']/method[@name='onCompleted' and count(parameter)=1 and parameter[1][@type='com.facebook.GraphResponse']]"
			[Register ("onCompleted", "(Lcom/facebook/GraphResponse;)V", "GetOnCompleted_Lcom_facebook_GraphResponse_Handler:Com.Facebook.GraphRequest/ICallbackInvoker, Facebook.Bindings.Android")]
			void OnCompleted (global::Com.Facebook.GraphResponse response);
		}

		[global::Android.Runtime.Register ("com/facebook/GraphRequest$Callback", DoNotGenerateAcw=true)]
		internal partial class ICallbackInvoker : global::Java.Lang.Object, ICallback {
			/// <summary>
			/// Global reference to the wrapped object's own class, taken in the constructor. The
			/// method IDs below are looked up on it, and Dispose frees it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Callback interface itself. It is used only by Validate for the
			/// instanceof check before any instance state exists.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Points base helpers at the Callback interface's member table. It is used only for
			/// the managed type and class handle.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the class wrappers, this returns class_ref, the actual class of the wrapped
			/// object, and not the interface handle.
			/// </summary>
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
			/// Same lookup as GetObject on Java.Lang.Object, typed to ICallback. It returns an
			/// existing managed implementation or wraps the handle.
			/// </summary>
			public static global::Com.Facebook.GraphRequest.ICallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest.ICallback> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base constructor's argument, so a handle whose object does not implement
			/// the interface is rejected with InvalidCastException before the wrapper exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.facebook.GraphRequest.Callback"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference only if it is set, and then zeroes it, so a
			/// second Dispose does not delete it twice. The base class then releases the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ICallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global reference,
				// so it stays valid beyond the current native frame, and the local one is deleted
				// at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static delegate shared by all instances. Holding it in a static field also keeps it
			/// from being collected while native code can call through it.
			/// </summary>
			static Delegate? cb_onCompleted_Lcom_facebook_GraphResponse_;
#pragma warning disable 0169
			/// <summary>
			/// Named in the interface method's Register attribute as the handler. The delegate is
			/// built on the first call and reused after that.
			/// </summary>
			static Delegate GetOnCompleted_Lcom_facebook_GraphResponse_Handler ()
			{
				if (cb_onCompleted_Lcom_facebook_GraphResponse_ == null)
					cb_onCompleted_Lcom_facebook_GraphResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompleted_Lcom_facebook_GraphResponse_);
				return cb_onCompleted_Lcom_facebook_GraphResponse_;
			}

			/// <summary>
			/// Entry point used when Java calls onCompleted on a managed implementation.
			/// native__this is resolved back to that managed object.
			/// </summary>
			static void n_OnCompleted_Lcom_facebook_GraphResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
			{
				// DoNotTransfer leaves the incoming references with the caller, because JNI owns
				// the arguments of a native call until it returns.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest.ICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The null-forgiving operator only quiets the compiler. A null response from Java
				// would still reach OnCompleted as null.
				var response = global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
				__this.OnCompleted (response);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker. Zero means it has not been looked up yet; the lookup
			/// runs on the first call.
			/// </summary>
			IntPtr id_onCompleted_Lcom_facebook_GraphResponse_;
			public unsafe void OnCompleted (global::Com.Facebook.GraphResponse response)
			{
				// Lazy lookup on class_ref, the object's actual class. This works because that
				// class implements onCompleted with this signature.
				if (id_onCompleted_Lcom_facebook_GraphResponse_ == IntPtr.Zero)
					id_onCompleted_Lcom_facebook_GraphResponse_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Lcom/facebook/GraphResponse;)V");
				JValue* __args = stackalloc JValue [1];
				// JValue wraps the response's handle without creating a new reference. The
				// caller's wrapper has to stay alive through the call.
				__args [0] = new JValue (response);
				// CallVoidMethod dispatches virtually, so the Java implementation's own
				// onCompleted runs.
				JNIEnv.CallVoidMethod  (Handle, id_onCompleted_Lcom_facebook_GraphResponse_, __args);
			}

			/// <summary>
			/// Member table for the Callback interface, keyed to the invoker type that stands in
			/// for Java implementations.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/GraphRequest$Callback", typeof (ICallbackInvoker));
		}

		/// <summary>
		/// Represents a callback object that will be called when a particular Request completes, successfully, or unsuccessfully.
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/interface[@name='GraphRequest.GraphJSONArrayCallback']"
		[Register ("com/facebook/GraphRequest$GraphJSONArrayCallback", "", "Com.Facebook.GraphRequest/IGraphJSONArrayCallbackInvoker")]
		public partial interface IGraphJSONArrayCallback : IJavaObject {
			/// <summary>
			/// A callback method that can be defined by the user to be called when a particular request completes. Completion includes both successful completions and errors.
			/// </summary>
			/// <param name="objects">Returned JSONArray for requests that use it.</param>
			/// <param name="response">Returned object containing any resulting output of the request, along with information about any errors.</param>
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/interface[@name='GraphRequest.GraphJSONArrayCallback']/method[@name='onCompleted' and count(parameter)=2 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='com.facebook.GraphResponse']]"
			[Register ("onCompleted", "(Lorg/json/JSONArray;Lcom/facebook/GraphResponse;)V", "GetOnCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_Handler:Com.Facebook.GraphRequest/IGraphJSONArrayCallbackInvoker, Facebook.Bindings.Android")]
			void OnCompleted (global::Org.Json.JSONArray? objects, global::Com.Facebook.GraphResponse response);
		}

		[global::Android.Runtime.Register ("com/facebook/GraphRequest$GraphJSONArrayCallback", DoNotGenerateAcw=true)]
		internal partial class IGraphJSONArrayCallbackInvoker : global::Java.Lang.Object, IGraphJSONArrayCallback {
			/// <summary>
			/// Global reference to the implementing object's class, used for the onCompleted
			/// method-ID lookup and freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Interface class handle, used only for Validate's instanceof check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the object's real class, as in ICallbackInvoker, rather than the interface.
			/// </summary>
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

			public static global::Com.Facebook.GraphRequest.IGraphJSONArrayCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest.IGraphJSONArrayCallback> (handle, transfer);
			}

			/// <summary>
			/// Rejects, with InvalidCastException, a handle whose object is not a
			/// GraphJSONArrayCallback. The message includes the object's real class name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.facebook.GraphRequest.GraphJSONArrayCallback"));
				return handle;
			}

			/// <summary>
			/// Same once-only release of the global class reference, followed by the base dispose.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The class reference is taken from Handle, which the base constructor has just set
			/// from the validated handle.
			/// </summary>
			public IGraphJSONArrayCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static delegate cache for the two-argument onCompleted handler. It is filled on
			/// first use.
			/// </summary>
			static Delegate? cb_onCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_;
#pragma warning disable 0169
			/// <summary>
			/// Named by the IGraphJSONArrayCallback Register attribute. It builds the delegate
			/// once, over n_OnCompleted with its two object arguments.
			/// </summary>
			static Delegate GetOnCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_Handler ()
			{
				if (cb_onCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_ == null)
					cb_onCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_);
				return cb_onCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_;
			}

			/// <summary>
			/// Java-to-managed path: the array and response handles arrive as raw IntPtr values and
			/// are wrapped below.
			/// </summary>
			static void n_OnCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_objects, IntPtr native_response)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest.IGraphJSONArrayCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// No null-forgiving operator here: objects may be null, and the interface declares
				// the parameter as nullable.
				var objects = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_objects, JniHandleOwnership.DoNotTransfer);
				var response = global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
				__this.OnCompleted (objects, response);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the two-argument onCompleted. It is looked up once per invoker.
			/// </summary>
			IntPtr id_onCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_;
			public unsafe void OnCompleted (global::Org.Json.JSONArray? objects, global::Com.Facebook.GraphResponse response)
			{
				if (id_onCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_ == IntPtr.Zero)
					id_onCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Lorg/json/JSONArray;Lcom/facebook/GraphResponse;)V");
				JValue* __args = stackalloc JValue [2];
				// The array comes first and the response second, matching the order in the JNI
				// signature string.
				__args [0] = new JValue (objects);
				__args [1] = new JValue (response);
				JNIEnv.CallVoidMethod  (Handle, id_onCompleted_Lorg_json_JSONArray_Lcom_facebook_GraphResponse_, __args);
			}

			/// <summary>
			/// Member table for GraphJSONArrayCallback, paired with this invoker type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/GraphRequest$GraphJSONArrayCallback", typeof (IGraphJSONArrayCallbackInvoker));
		}

		/// <summary>
		/// Represents a callback object that will be called when a particular Request completes, successfully, or unsuccessfully.
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/interface[@name='GraphRequest.GraphJSONObjectCallback']"
		[Register ("com/facebook/GraphRequest$GraphJSONObjectCallback", "", "Com.Facebook.GraphRequest/IGraphJSONObjectCallbackInvoker")]
		public partial interface IGraphJSONObjectCallback : IJavaObject {
			/// <summary>
			/// A callback method that can be defined by the user to be called when a particular request completes. Completion includes both successful completions and errors.
			/// </summary>
			/// <param name="obj">The returned GraphObject for requests that return a single object.</param>
			/// <param name="response">Returned object containing any resulting output of the request, along with information about any errors.</param>
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/interface[@name='GraphRequest.GraphJSONObjectCallback']/method[@name='onCompleted' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='com.facebook.GraphResponse']]"
			[Register ("onCompleted", "(Lorg/json/JSONObject;Lcom/facebook/GraphResponse;)V", "GetOnCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_Handler:Com.Facebook.GraphRequest/IGraphJSONObjectCallbackInvoker, Facebook.Bindings.Android")]
			void OnCompleted (global::Org.Json.JSONObject? obj, global::Com.Facebook.GraphResponse response);
		}

		[global::Android.Runtime.Register ("com/facebook/GraphRequest$GraphJSONObjectCallback", DoNotGenerateAcw=true)]
		internal partial class IGraphJSONObjectCallbackInvoker : global::Java.Lang.Object, IGraphJSONObjectCallback {
			/// <summary>
			/// Global class reference for the wrapped GraphJSONObjectCallback implementation. It is
			/// freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the interface class, checked in Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the implementing object's class, which was fixed when the invoker was built.
			/// </summary>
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

			public static global::Com.Facebook.GraphRequest.IGraphJSONObjectCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest.IGraphJSONObjectCallback> (handle, transfer);
			}

			/// <summary>
			/// Checks that the object implements GraphJSONObjectCallback before any base state is
			/// set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.facebook.GraphRequest.GraphJSONObjectCallback"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference once and zeroes the field, so the method-ID cache
			/// is never used against a freed class.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validation happens inside the base call, so class_ref is taken only for objects that
			/// passed the check.
			/// </summary>
			public IGraphJSONObjectCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Holds the handler delegate for the life of the process once it has been created.
			/// </summary>
			static Delegate? cb_onCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_;
#pragma warning disable 0169
			/// <summary>
			/// Handler for the two-argument onCompleted, named in the interface's Register
			/// attribute.
			/// </summary>
			static Delegate GetOnCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_Handler ()
			{
				if (cb_onCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_ == null)
					cb_onCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_);
				return cb_onCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_;
			}

			/// <summary>
			/// Called from Java with the object and response handles. Both are wrapped without
			/// taking ownership.
			/// </summary>
			static void n_OnCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj, IntPtr native_response)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest.IGraphJSONObjectCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The JSONObject may be null, and it is passed on as null, as the nullable
				// interface parameter allows.
				var obj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_obj, JniHandleOwnership.DoNotTransfer);
				var response = global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
				__this.OnCompleted (obj, response);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-invoker cache of the onCompleted method ID. It is filled on the first call.
			/// </summary>
			IntPtr id_onCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_;
			public unsafe void OnCompleted (global::Org.Json.JSONObject? obj, global::Com.Facebook.GraphResponse response)
			{
				if (id_onCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_ == IntPtr.Zero)
					id_onCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Lorg/json/JSONObject;Lcom/facebook/GraphResponse;)V");
				JValue* __args = stackalloc JValue [2];
				// The JSONObject goes first, then the response, as the signature requires. A null
				// obj becomes a Java null.
				__args [0] = new JValue (obj);
				__args [1] = new JValue (response);
				JNIEnv.CallVoidMethod  (Handle, id_onCompleted_Lorg_json_JSONObject_Lcom_facebook_GraphResponse_, __args);
			}

			/// <summary>
			/// Member table for GraphJSONObjectCallback, keyed to this invoker.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/GraphRequest$GraphJSONObjectCallback", typeof (IGraphJSONObjectCallbackInvoker));
		}

		/// <summary>
		/// Represents a callback object that will be called when a particular GraphRequest completes.
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/interface[@name='GraphRequest.OnProgressCallback']"
		[Register ("com/facebook/GraphRequest$OnProgressCallback", "", "Com.Facebook.GraphRequest/IOnProgressCallbackInvoker")]
		public partial interface IOnProgressCallback : global::Com.Facebook.GraphRequest.ICallback {

			/// <summary>
			/// <para>Called when a GraphRequest makes progress communicating with the Graph API.</para>
			/// </summary>
			/// <param name="current">The current progress.</param>
			/// <param name="max">The maximum progress.</param>
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest']/interface[@name='GraphRequest.OnProgressCallback']/method[@name='onProgress' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
			[Register ("onProgress", "(JJ)V", "GetOnProgress_JJHandler:Com.Facebook.GraphRequest/IOnProgressCallbackInvoker, Facebook.Bindings.Android")]
			void OnProgress (long current, long max);
		}

		[global::Android.Runtime.Register ("com/facebook/GraphRequest$OnProgressCallback", DoNotGenerateAcw=true)]
		internal partial class IOnProgressCallbackInvoker : global::Java.Lang.Object, IOnProgressCallback {
			/// <summary>
			/// Global class reference for the wrapped progress callback. Both of its method IDs are
			/// looked up on it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the OnProgressCallback interface, used only in Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Like the other invokers, this reports the implementing object's class.
			/// </summary>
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
			/// Typed lookup for IOnProgressCallback. The result is also usable as an ICallback,
			/// since the interface extends it.
			/// </summary>
			public static global::Com.Facebook.GraphRequest.IOnProgressCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest.IOnProgressCallback> (handle, transfer);
			}

			/// <summary>
			/// Rejects, with InvalidCastException, objects that do not implement
			/// OnProgressCallback.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.facebook.GraphRequest.OnProgressCallback"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference shared by both cached method IDs.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Takes the same global class reference as the other invokers, after validation.
			/// </summary>
			public IOnProgressCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for onProgress, kept apart from the onCompleted cache further down.
			/// </summary>
			static Delegate? cb_onProgress_JJ;
#pragma warning disable 0169
			/// <summary>
			/// Named by the onProgress Register attribute. It creates the delegate on first use.
			/// </summary>
			static Delegate GetOnProgress_JJHandler ()
			{
				if (cb_onProgress_JJ == null)
					cb_onProgress_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJ_V) n_OnProgress_JJ);
				return cb_onProgress_JJ;
			}

			/// <summary>
			/// The progress values arrive as Java longs and map directly to C# long, with no
			/// conversion or ownership to handle.
			/// </summary>
			static void n_OnProgress_JJ (IntPtr jnienv, IntPtr native__this, long current, long max)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest.IOnProgressCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnProgress (current, max);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onProgress. It is cached separately from the onCompleted ID.
			/// </summary>
			IntPtr id_onProgress_JJ;
			public unsafe void OnProgress (long current, long max)
			{
				if (id_onProgress_JJ == IntPtr.Zero)
					id_onProgress_JJ = JNIEnv.GetMethodID (class_ref, "onProgress", "(JJ)V");
				JValue* __args = stackalloc JValue [2];
				// current and max are passed as given. Nothing here checks that current is at most
				// max.
				__args [0] = new JValue (current);
				__args [1] = new JValue (max);
				JNIEnv.CallVoidMethod  (Handle, id_onProgress_JJ, __args);
			}

			/// <summary>
			/// This interface extends ICallback, so this invoker must also bind onCompleted, with
			/// its own delegate cache.
			/// </summary>
			static Delegate? cb_onCompleted_Lcom_facebook_GraphResponse_;
#pragma warning disable 0169
			static Delegate GetOnCompleted_Lcom_facebook_GraphResponse_Handler ()
			{
				if (cb_onCompleted_Lcom_facebook_GraphResponse_ == null)
					cb_onCompleted_Lcom_facebook_GraphResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompleted_Lcom_facebook_GraphResponse_);
				return cb_onCompleted_Lcom_facebook_GraphResponse_;
			}

			/// <summary>
			/// Resolves the target as IOnProgressCallback, not ICallback. The OnCompleted call
			/// still goes to the inherited interface method.
			/// </summary>
			static void n_OnCompleted_Lcom_facebook_GraphResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest.IOnProgressCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var response = global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
				__this.OnCompleted (response);
			}
#pragma warning restore 0169

			/// <summary>
			/// Separate cache for onCompleted on progress callbacks. It is looked up on the
			/// implementing class, like onProgress.
			/// </summary>
			IntPtr id_onCompleted_Lcom_facebook_GraphResponse_;
			public unsafe void OnCompleted (global::Com.Facebook.GraphResponse response)
			{
				if (id_onCompleted_Lcom_facebook_GraphResponse_ == IntPtr.Zero)
					id_onCompleted_Lcom_facebook_GraphResponse_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Lcom/facebook/GraphResponse;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (response);
				JNIEnv.CallVoidMethod  (Handle, id_onCompleted_Lcom_facebook_GraphResponse_, __args);
			}

			/// <summary>
			/// Member table for OnProgressCallback, paired with this invoker type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/GraphRequest$OnProgressCallback", typeof (IOnProgressCallbackInvoker));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']"
		[Register ("com/facebook/GraphRequest$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Class handle of the companion class, separate from the outer GraphRequest handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			/// <summary>
			/// Gives the base class the companion's own member table, so the instance calls below
			/// resolve on the companion class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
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
			/// Wraps an existing companion object. This is the usual way to get one, since the
			/// public constructor needs a marker argument.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/constructor[@name='GraphRequest.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when the peer already has a handle, as the outer constructors do.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The marker is sent as a Java null when null. It only serves to select this
					// constructor's signature.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					// Binds the handle between the start and finish calls, in the same order as
					// every other constructor here.
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='executeAndWait' and count(parameter)=1 and parameter[1][@type='com.facebook.GraphRequest']]"
			[Register ("executeAndWait", "(Lcom/facebook/GraphRequest;)Lcom/facebook/GraphResponse;", "")]
			public unsafe global::Com.Facebook.GraphResponse? ExecuteAndWait (global::Com.Facebook.GraphRequest? request)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
					// Same operation as the static ExecuteAndWait on GraphRequest, but invoked
					// non-virtually on this companion instance, so the companion must hold a live
					// handle.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("executeAndWait.(Lcom/facebook/GraphRequest;)Lcom/facebook/GraphResponse;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (request);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='executeBatchAndWait' and count(parameter)=1 and parameter[1][@type='com.facebook.GraphRequest...']]"
			[Register ("executeBatchAndWait", "([Lcom/facebook/GraphRequest;)Ljava/util/List;", "")]
			public unsafe global::System.Collections.Generic.IList<global::Com.Facebook.GraphResponse> ExecuteBatchAndWait (params global::Com.Facebook.GraphRequest[] requests)
			{
				// Builds a Java array from the managed requests, as the static array overload
				// does.
				IntPtr native_requests = JNIEnv.NewArray (requests);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_requests);
					// Runs on the companion instance and not through StaticMethods, but marshals
					// the array and the result list in the same way.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("executeBatchAndWait.([Lcom/facebook/GraphRequest;)Ljava/util/List;", this, __args);
					return global::Android.Runtime.JavaList<global::Com.Facebook.GraphResponse>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Copies any replaced elements back and frees the array, only when a managed
					// array was passed.
					if (requests != null) {
						JNIEnv.CopyArray (native_requests, requests);
						JNIEnv.DeleteLocalRef (native_requests);
					}
					global::System.GC.KeepAlive (requests);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='executeBatchAndWait' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
			[Register ("executeBatchAndWait", "(Ljava/util/Collection;)Ljava/util/List;", "")]
			public unsafe global::System.Collections.Generic.IList<global::Com.Facebook.GraphResponse> ExecuteBatchAndWait (global::System.Collections.Generic.ICollection<global::Com.Facebook.GraphRequest> requests)
			{
				// Converts the managed collection to a Java collection reference, which is freed
				// in the finally block.
				IntPtr native_requests = global::Android.Runtime.JavaCollection<global::Com.Facebook.GraphRequest>.ToLocalJniHandle (requests);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_requests);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("executeBatchAndWait.(Ljava/util/Collection;)Ljava/util/List;", this, __args);
					return global::Android.Runtime.JavaList<global::Com.Facebook.GraphResponse>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the converted collection whether or not the companion call throws.
					JNIEnv.DeleteLocalRef (native_requests);
					global::System.GC.KeepAlive (requests);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='executeConnectionAndWait' and count(parameter)=2 and parameter[1][@type='java.net.HttpURLConnection'] and parameter[2][@type='java.util.Collection']]"
			[Register ("executeConnectionAndWait", "(Ljava/net/HttpURLConnection;Ljava/util/Collection;)Ljava/util/List;", "")]
			public unsafe global::System.Collections.Generic.IList<global::Com.Facebook.GraphResponse> ExecuteConnectionAndWait (global::Java.Net.HttpURLConnection? connection, global::System.Collections.Generic.ICollection<global::Com.Facebook.GraphRequest> requests)
			{
				// Collection conversion comes first. The connection is passed by handle in the
				// first argument slot.
				IntPtr native_requests = global::Android.Runtime.JavaCollection<global::Com.Facebook.GraphRequest>.ToLocalJniHandle (requests);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((connection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) connection).Handle);
					__args [1] = new JniArgumentValue (native_requests);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("executeConnectionAndWait.(Ljava/net/HttpURLConnection;Ljava/util/Collection;)Ljava/util/List;", this, __args);
					return global::Android.Runtime.JavaList<global::Com.Facebook.GraphResponse>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees only the converted collection and keeps both managed arguments alive
					// until the list has been wrapped.
					JNIEnv.DeleteLocalRef (native_requests);
					global::System.GC.KeepAlive (connection);
					global::System.GC.KeepAlive (requests);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newCustomAudienceThirdPartyIdRequest' and count(parameter)=3 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.facebook.GraphRequest.Callback']]"
			[Register ("newCustomAudienceThirdPartyIdRequest", "(Lcom/facebook/AccessToken;Landroid/content/Context;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewCustomAudienceThirdPartyIdRequest (global::Com.Facebook.AccessToken? accessToken, global::Android.Content.Context? context, global::Com.Facebook.GraphRequest.ICallback? callback)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					// Companion form of the three-argument factory. Unlike the static form, its
					// return type is declared non-nullable.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newCustomAudienceThirdPartyIdRequest.(Lcom/facebook/AccessToken;Landroid/content/Context;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (context);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newCustomAudienceThirdPartyIdRequest' and count(parameter)=4 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.facebook.GraphRequest.Callback']]"
			[Register ("newCustomAudienceThirdPartyIdRequest", "(Lcom/facebook/AccessToken;Landroid/content/Context;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewCustomAudienceThirdPartyIdRequest (global::Com.Facebook.AccessToken? accessToken, global::Android.Content.Context? context, string? applicationId, global::Com.Facebook.GraphRequest.ICallback? callback)
			{
				// The application id string is created before the try block and always deleted
				// afterwards.
				IntPtr native_applicationId = JNIEnv.NewString (applicationId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [2] = new JniArgumentValue (native_applicationId);
					__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newCustomAudienceThirdPartyIdRequest.(Lcom/facebook/AccessToken;Landroid/content/Context;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_applicationId);
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (context);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newDeleteObjectRequest' and count(parameter)=3 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.facebook.GraphRequest.Callback']]"
			[Register ("newDeleteObjectRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewDeleteObjectRequest (global::Com.Facebook.AccessToken? accessToken, string? id, global::Com.Facebook.GraphRequest.ICallback? callback)
			{
				// id becomes a temporary Java string for the companion's newDeleteObjectRequest
				// call.
				IntPtr native_id = JNIEnv.NewString (id);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue (native_id);
					__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newDeleteObjectRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_id);
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newGraphPathRequest' and count(parameter)=3 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.facebook.GraphRequest.Callback']]"
			[Register ("newGraphPathRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewGraphPathRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Com.Facebook.GraphRequest.ICallback? callback)
			{
				// Same string handling as the static NewGraphPathRequest. Only the call target
				// differs.
				IntPtr native_graphPath = JNIEnv.NewString (graphPath);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue (native_graphPath);
					__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newGraphPathRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_graphPath);
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newMeRequest' and count(parameter)=2 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='com.facebook.GraphRequest.GraphJSONObjectCallback']]"
			[Register ("newMeRequest", "(Lcom/facebook/AccessToken;Lcom/facebook/GraphRequest$GraphJSONObjectCallback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewMeRequest (global::Com.Facebook.AccessToken? accessToken, global::Com.Facebook.GraphRequest.IGraphJSONObjectCallback? callback)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					// Calls newMeRequest on the companion with the token and JSON-object callback,
					// both passed by handle.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newMeRequest.(Lcom/facebook/AccessToken;Lcom/facebook/GraphRequest$GraphJSONObjectCallback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newMyFriendsRequest' and count(parameter)=2 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='com.facebook.GraphRequest.GraphJSONArrayCallback']]"
			[Register ("newMyFriendsRequest", "(Lcom/facebook/AccessToken;Lcom/facebook/GraphRequest$GraphJSONArrayCallback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewMyFriendsRequest (global::Com.Facebook.AccessToken? accessToken, global::Com.Facebook.GraphRequest.IGraphJSONArrayCallback? callback)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					// Companion form of NewMyFriendsRequest. The callback must derive from
					// Java.Lang.Object for the cast to succeed.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newMyFriendsRequest.(Lcom/facebook/AccessToken;Lcom/facebook/GraphRequest$GraphJSONArrayCallback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newPlacesSearchRequest' and count(parameter)=6 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='android.location.Location'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='com.facebook.GraphRequest.GraphJSONArrayCallback']]"
			[Register ("newPlacesSearchRequest", "(Lcom/facebook/AccessToken;Landroid/location/Location;IILjava/lang/String;Lcom/facebook/GraphRequest$GraphJSONArrayCallback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewPlacesSearchRequest (global::Com.Facebook.AccessToken? accessToken, global::Android.Locations.Location? location, int radiusInMeters, int resultsLimit, string searchText, global::Com.Facebook.GraphRequest.IGraphJSONArrayCallback? callback)
			{
				IntPtr native_searchText = JNIEnv.NewString (searchText);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [6];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
					// The two ints go by value in the middle slots, between the location handle
					// and the search text string.
					__args [2] = new JniArgumentValue (radiusInMeters);
					__args [3] = new JniArgumentValue (resultsLimit);
					__args [4] = new JniArgumentValue (native_searchText);
					__args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newPlacesSearchRequest.(Lcom/facebook/AccessToken;Landroid/location/Location;IILjava/lang/String;Lcom/facebook/GraphRequest$GraphJSONArrayCallback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_searchText);
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (location);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newPostRequest' and count(parameter)=4 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='com.facebook.GraphRequest.Callback']]"
			[Register ("newPostRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Lorg/json/JSONObject;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewPostRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Org.Json.JSONObject? graphObject, global::Com.Facebook.GraphRequest.ICallback? callback)
			{
				// The path string is the only reference created here. The JSON object and callback
				// are passed by handle.
				IntPtr native_graphPath = JNIEnv.NewString (graphPath);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue (native_graphPath);
					__args [2] = new JniArgumentValue ((graphObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) graphObject).Handle);
					__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newPostRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Lorg/json/JSONObject;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_graphPath);
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (graphObject);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newPostRequestWithBundle' and count(parameter)=4 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.os.Bundle'] and parameter[4][@type='com.facebook.GraphRequest.Callback']]"
			[Register ("newPostRequestWithBundle", "(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewPostRequestWithBundle (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Android.OS.Bundle? parameters, global::Com.Facebook.GraphRequest.ICallback? callback)
			{
				// Bundle variant of NewPostRequest on the companion. The cleanup matches it step
				// for step.
				IntPtr native_graphPath = JNIEnv.NewString (graphPath);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue (native_graphPath);
					__args [2] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
					__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newPostRequestWithBundle.(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_graphPath);
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (parameters);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newUploadPhotoRequest' and count(parameter)=6 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.graphics.Bitmap'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='android.os.Bundle'] and parameter[6][@type='com.facebook.GraphRequest.Callback']]"
			[Register ("newUploadPhotoRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/graphics/Bitmap;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewUploadPhotoRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Android.Graphics.Bitmap? image, string? caption, global::Android.OS.Bundle? @params, global::Com.Facebook.GraphRequest.ICallback? callback)
			{
				// Two temporary strings are created for the companion's Bitmap upload factory.
				// Both are freed in the finally block.
				IntPtr native_graphPath = JNIEnv.NewString (graphPath);
				IntPtr native_caption = JNIEnv.NewString (caption);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [6];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue (native_graphPath);
					__args [2] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
					__args [3] = new JniArgumentValue (native_caption);
					__args [4] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
					__args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newUploadPhotoRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/graphics/Bitmap;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_graphPath);
					JNIEnv.DeleteLocalRef (native_caption);
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (image);
					global::System.GC.KeepAlive (@params);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newUploadPhotoRequest' and count(parameter)=6 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.net.Uri'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='android.os.Bundle'] and parameter[6][@type='com.facebook.GraphRequest.Callback']]"
			[Register ("newUploadPhotoRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/net/Uri;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewUploadPhotoRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Android.Net.Uri? photoUri, string? caption, global::Android.OS.Bundle? @params, global::Com.Facebook.GraphRequest.ICallback? callback)
			{
				// Uri upload on the companion. The strings are created and freed exactly as in the
				// Bitmap form.
				IntPtr native_graphPath = JNIEnv.NewString (graphPath);
				IntPtr native_caption = JNIEnv.NewString (caption);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [6];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue (native_graphPath);
					__args [2] = new JniArgumentValue ((photoUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) photoUri).Handle);
					__args [3] = new JniArgumentValue (native_caption);
					__args [4] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
					__args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newUploadPhotoRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Landroid/net/Uri;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_graphPath);
					JNIEnv.DeleteLocalRef (native_caption);
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (photoUri);
					global::System.GC.KeepAlive (@params);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='newUploadPhotoRequest' and count(parameter)=6 and parameter[1][@type='com.facebook.AccessToken'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.File'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='android.os.Bundle'] and parameter[6][@type='com.facebook.GraphRequest.Callback']]"
			[Register ("newUploadPhotoRequest", "(Lcom/facebook/AccessToken;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", "")]
			public unsafe global::Com.Facebook.GraphRequest NewUploadPhotoRequest (global::Com.Facebook.AccessToken? accessToken, string? graphPath, global::Java.IO.File? file, string? caption, global::Android.OS.Bundle? @params, global::Com.Facebook.GraphRequest.ICallback? callback)
			{
				// File upload on the companion, with the same string lifetime as the other two
				// upload forms.
				IntPtr native_graphPath = JNIEnv.NewString (graphPath);
				IntPtr native_caption = JNIEnv.NewString (caption);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [6];
					__args [0] = new JniArgumentValue ((accessToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessToken).Handle);
					__args [1] = new JniArgumentValue (native_graphPath);
					__args [2] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
					__args [3] = new JniArgumentValue (native_caption);
					__args [4] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
					__args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("newUploadPhotoRequest.(Lcom/facebook/AccessToken;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;Landroid/os/Bundle;Lcom/facebook/GraphRequest$Callback;)Lcom/facebook/GraphRequest;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.GraphRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_graphPath);
					JNIEnv.DeleteLocalRef (native_caption);
					global::System.GC.KeepAlive (accessToken);
					global::System.GC.KeepAlive (file);
					global::System.GC.KeepAlive (@params);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='toHttpConnection' and count(parameter)=1 and parameter[1][@type='com.facebook.GraphRequest...']]"
			[Register ("toHttpConnection", "([Lcom/facebook/GraphRequest;)Ljava/net/HttpURLConnection;", "")]
			public unsafe global::Java.Net.HttpURLConnection? ToHttpConnection (params global::Com.Facebook.GraphRequest[] requests)
			{
				// Array form of the companion's toHttpConnection. The Java array is built from the
				// managed requests.
				IntPtr native_requests = JNIEnv.NewArray (requests);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_requests);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("toHttpConnection.([Lcom/facebook/GraphRequest;)Ljava/net/HttpURLConnection;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Net.HttpURLConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Writes the Java array's elements back into requests and frees the array,
					// only when requests is not null.
					if (requests != null) {
						JNIEnv.CopyArray (native_requests, requests);
						JNIEnv.DeleteLocalRef (native_requests);
					}
					global::System.GC.KeepAlive (requests);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.Companion']/method[@name='toHttpConnection' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
			[Register ("toHttpConnection", "(Ljava/util/Collection;)Ljava/net/HttpURLConnection;", "")]
			public unsafe global::Java.Net.HttpURLConnection? ToHttpConnection (global::System.Collections.Generic.ICollection<global::Com.Facebook.GraphRequest> requests)
			{
				// Collection form. The converted collection is the only reference this method
				// creates.
				IntPtr native_requests = global::Android.Runtime.JavaCollection<global::Com.Facebook.GraphRequest>.ToLocalJniHandle (requests);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_requests);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("toHttpConnection.(Ljava/util/Collection;)Ljava/net/HttpURLConnection;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Net.HttpURLConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the collection after the connection has been wrapped. The connection
					// wrapper owns its own reference.
					JNIEnv.DeleteLocalRef (native_requests);
					global::System.GC.KeepAlive (requests);
				}
			}


			/// <summary>
			/// Companion member table. Every instance call in this class looks up its method
			/// through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/GraphRequest$Companion", typeof (Companion));
		}


		/// <summary>
		/// Member table for GraphRequest itself, shared by all instances. Every constructor,
		/// property and static method in the outer class calls through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/GraphRequest", typeof (GraphRequest));
	}
}
