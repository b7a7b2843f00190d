/*
 * Exposes the static methods of the Java class com/evvador/android/sdk/CTXtensions to managed
 * callers, one wrapper per Java method. Each wrapper turns its arguments into JNI values and calls
 * the Java method through the shared _members table, using a key made of the Java name and its JNI
 * signature. It then converts the Java result back to a managed value and, in a finally block,
 * releases the temporary string references and keeps object arguments reachable. Instances are
 * never built by callers: the constructor is internal, and every useful member is static.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	/// <java-name>
	/// com/evvador/android/sdk/CTXtensions
	/// </java-name>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/CTXtensions", DoNotGenerateAcw=true)]
	public sealed class CTXtensions : global::Java.Lang.Object {

		/// <summary>
		/// Hides the base member with the JNI class handle for this Java type, read from the same
		/// _members table the wrappers use, so both always point at the one class.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so instance-level JNI work on
		/// a wrapper resolves against com/evvador/android/sdk/CTXtensions and not a parent class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "These members are added to ensure they are rooted and preserved; the annotations live elsewhere.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this type's JNI class handle to the base class, taken from _members like
		/// class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type that _members was created with, which is CTXtensions itself
		/// (see the field initializer at the bottom).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether the wrapper takes over and
		/// later frees javaReference, so a caller passing TransferLocalRef must not delete that
		/// reference itself.
		/// </summary>
		internal CTXtensions (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='areAppNotificationsEnabled' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("areAppNotificationsEnabled", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool AreAppNotificationsEnabled (global::Android.Content.Context? obj)
		{
			// The try exists only so the finally can keep obj alive until the Java call has
			// returned, even if that call throws.
			try {
				// One slot per Java parameter; the count must match the parameter list in the
				// signature key below, or Java receives the wrong arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is sent as a zero handle, which Java sees as null; otherwise the
				// wrapper's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// The key is the Java method name, a dot, then its JNI descriptor:
				// "(Landroid/content/Context;)Z" means one Context parameter and a boolean result.
				// Any change must match the Java declaration exactly, or the lookup fails at call
				// time.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("areAppNotificationsEnabled.(Landroid/content/Context;)Z", __args);
				return __rm;
			} finally {
				// The handle was read out of obj above; keeping obj reachable until here stops the
				// collector from finalizing the wrapper and releasing that handle while Java is
				// still using it.
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='concatIfNotNull' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("concatIfNotNull", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? ConcatIfNotNull (string? obj, string? other, string? separator)
		{
			// Each managed string is copied into a new Java string held as a JNI local reference,
			// which this method owns and must delete.
			nint native_obj = global::Android.Runtime.JNIEnv.NewString (obj);
			nint native_other = global::Android.Runtime.JNIEnv.NewString (other);
			nint native_separator = global::Android.Runtime.JNIEnv.NewString (separator);
			try {
				// Three slots, in the same order as the three Ljava/lang/String; entries in the
				// descriptor: obj, other, then separator.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_obj);
				__args [1] = new JniArgumentValue (native_other);
				__args [2] = new JniArgumentValue (native_separator);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("concatIfNotNull.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
				// TransferLocalRef lets GetString read the returned Java string into a managed
				// string and free the returned local reference; a zero handle yields null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the three local references keeps repeated calls from a long-running
				// managed loop from filling the thread's JNI local reference table; this runs
				// whether the call returns or throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_obj);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_other);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_separator);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='copyFrom' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("copyFrom", "(Lorg/json/JSONObject;Lorg/json/JSONObject;)V", "")]
		public static unsafe void CopyFrom (global::Org.Json.JSONObject? obj, global::Org.Json.JSONObject? other)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both JSON objects are passed by their existing handles, and a null argument
				// becomes a zero handle; neither gets a new reference, so neither is deleted in
				// the finally.
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				__args [1] = new JniArgumentValue ((other is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
				// The descriptor ends in V, so nothing comes back, and any effect is only visible
				// through the passed JSON objects or on the Java side.
				_members.StaticMethods.InvokeVoidMethod ("copyFrom.(Lorg/json/JSONObject;Lorg/json/JSONObject;)V", __args);
			} finally {
				global::System.GC.KeepAlive (obj);
				global::System.GC.KeepAlive (other);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='flushPushImpressionsOnPostAsyncSafely' and count(parameter)=4 and parameter[1][@type='com.evvador.android.sdk.EvvaDorAPI'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("flushPushImpressionsOnPostAsyncSafely", "(Lcom/evvador/android/sdk/EvvaDorAPI;Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V", "")]
		public static unsafe void FlushPushImpressionsOnPostAsyncSafely (global::Com.Evvador.Android.Sdk.EvvaDorAPI? obj, string? logTag, string? caller, global::Android.Content.Context? context)
		{
			// Only the two string parameters need new references; the EvvaDorAPI and Context
			// arguments reuse handles owned by their wrappers.
			nint native_logTag = global::Android.Runtime.JNIEnv.NewString (logTag);
			nint native_caller = global::Android.Runtime.JNIEnv.NewString (caller);
			try {
				// Four slots, in descriptor order: EvvaDorAPI, logTag, caller, Context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				__args [1] = new JniArgumentValue (native_logTag);
				__args [2] = new JniArgumentValue (native_caller);
				__args [3] = new JniArgumentValue ((context is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.StaticMethods.InvokeVoidMethod ("flushPushImpressionsOnPostAsyncSafely.(Lcom/evvador/android/sdk/EvvaDorAPI;Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V", __args);
			} finally {
				// The two string references this method created are deleted, and the two object
				// wrappers are only kept alive until here, because their handles belong to those
				// wrappers.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_logTag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_caller);
				global::System.GC.KeepAlive (obj);
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='getOrCreateChannel' and count(parameter)=3 and parameter[1][@type='android.app.NotificationManager'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getOrCreateChannel", "(Landroid/app/NotificationManager;Ljava/lang/String;Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string? GetOrCreateChannel (global::Android.App.NotificationManager? obj, string? msgChannel, global::Android.Content.Context? context)
		{
			// msgChannel becomes a local reference owned here and deleted in the finally; the
			// NotificationManager and Context handles stay owned by their wrappers.
			nint native_msgChannel = global::Android.Runtime.JNIEnv.NewString (msgChannel);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				__args [1] = new JniArgumentValue (native_msgChannel);
				__args [2] = new JniArgumentValue ((context is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getOrCreateChannel.(Landroid/app/NotificationManager;Ljava/lang/String;Landroid/content/Context;)Ljava/lang/String;", __args);
				// The channel string Java returns is copied out and its local reference freed in
				// the same step; a null Java result becomes a null managed string.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_msgChannel);
				global::System.GC.KeepAlive (obj);
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='getTargetSdkVersion' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getTargetSdkVersion", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetTargetSdkVersion (global::Android.Content.Context? obj)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// The descriptor ends in I, so the Java int comes back directly as a managed int,
				// and there is no returned reference to free.
				var __rm = _members.StaticMethods.InvokeInt32Method ("getTargetSdkVersion.(Landroid/content/Context;)I", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='hasData' and count(parameter)=1 and parameter[1][@type='android.content.SharedPreferences']]"
		[global::Android.Runtime.Register ("hasData", "(Landroid/content/SharedPreferences;)Z", "")]
		public static unsafe bool HasData (global::Android.Content.ISharedPreferences? obj)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// obj is an interface, so the cast assumes the implementing object derives from
				// Java.Lang.Object; an implementation that does not would make the cast throw
				// InvalidCastException before any Java call.
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("hasData.(Landroid/content/SharedPreferences;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='isInvalidIndex' and count(parameter)=2 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("isInvalidIndex", "(Lorg/json/JSONArray;I)Z", "")]
		public static unsafe bool IsInvalidIndex (global::Org.Json.JSONArray? obj, int index)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				__args [1] = new JniArgumentValue (index);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isInvalidIndex.(Lorg/json/JSONArray;I)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='isNotNullAndEmpty' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("isNotNullAndEmpty", "(Lorg/json/JSONObject;)Z", "")]
		public static unsafe bool IsNotNullAndEmpty (global::Org.Json.JSONObject? obj)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// Only a boolean comes back, so the sole cleanup is keeping obj reachable until
				// the call ends.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isNotNullAndEmpty.(Lorg/json/JSONObject;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='isNotificationChannelEnabled' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isNotificationChannelEnabled", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsNotificationChannelEnabled (global::Android.Content.Context? obj, string? channelId)
		{
			// channelId is turned into a local reference before the try, and the finally removes
			// it after the call, including when the call throws.
			nint native_channelId = global::Android.Runtime.JNIEnv.NewString (channelId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				__args [1] = new JniArgumentValue (native_channelId);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isNotificationChannelEnabled.(Landroid/content/Context;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_channelId);
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='isPackageAndOsTargetsAbove' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("isPackageAndOsTargetsAbove", "(Landroid/content/Context;I)Z", "")]
		public static unsafe bool IsPackageAndOsTargetsAbove (global::Android.Content.Context? obj, int apiLevel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// apiLevel goes to Java unchanged as a Java int; for example, 33 arrives as 33,
				// and whatever comparison it takes part in happens on the Java side.
				__args [1] = new JniArgumentValue (apiLevel);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isPackageAndOsTargetsAbove.(Landroid/content/Context;I)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='isValid' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[global::Android.Runtime.Register ("isValid", "(Landroid/location/Location;)Z", "")]
		public static unsafe bool IsValid (global::Android.Locations.Location? obj)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// The Location is passed by its existing handle, so a null Location reaches Java
				// as null.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isValid.(Landroid/location/Location;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='orEmptyArray' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[global::Android.Runtime.Register ("orEmptyArray", "(Lorg/json/JSONArray;)Lorg/json/JSONArray;", "")]
		public static unsafe global::Org.Json.JSONArray? OrEmptyArray (global::Org.Json.JSONArray? obj)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("orEmptyArray.(Lorg/json/JSONArray;)Lorg/json/JSONArray;", __args);
				// GetObject takes ownership of the returned local reference and gives back a
				// JSONArray wrapper, or null when Java returned null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='safeGetJSONArray' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("safeGetJSONArray", "(Lorg/json/JSONObject;Ljava/lang/String;)Lkotlin/Pair;", "")]
		public static unsafe global::Kotlin.Pair? SafeGetJSONArray (global::Org.Json.JSONObject? obj, string? key)
		{
			// key is the only value needing a new Java string; the JSONObject is passed by the
			// handle it already has.
			nint native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((obj is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				__args [1] = new JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("safeGetJSONArray.(Lorg/json/JSONObject;Ljava/lang/String;)Lkotlin/Pair;", __args);
				// The result is typed only as a pair, so callers must read and cast its two
				// components themselves. Ownership of the returned reference passes to the
				// wrapper, and a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Kotlin.Pair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.evvador.android.sdk']/class[@name='CTXtensions']/method[@name='toJsonOrNull' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("toJsonOrNull", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? ToJsonOrNull (string? obj)
		{
			// With no object parameters, the new Java string is the only resource here, and the
			// finally releases it.
			nint native_obj = global::Android.Runtime.JNIEnv.NewString (obj);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_obj);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJsonOrNull.(Ljava/lang/String;)Lorg/json/JSONObject;", __args);
				// Wraps the JSONObject Java returns, or gives null when the returned handle is
				// zero, taking over its local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_obj);
			}
		}

		/// <summary>
		/// The shared table binding the Java class name to this managed type. Every static wrapper
		/// resolves its name-and-signature key through it, and class_ref, JniPeerMembers and the
		/// threshold properties all read their values from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/CTXtensions", typeof (CTXtensions));
	}
}
