/*
 * Exposes the static JSON-conversion methods of a Java class to C# through JNI, plus a constructor
 * that creates the matching Java object. Each static wrapper packs its arguments into a
 * stack-allocated JniArgumentValue array, turning null references into a zero handle. It then
 * calls the Java method through the shared _members cache, using a key that joins the method name
 * and its JNI signature, and wraps the returned local reference as a managed object or value,
 * taking ownership of it. Finally blocks delete any temporary Java strings or lists the wrapper
 * created and call GC.KeepAlive on borrowed arguments, so their handles stay valid for the whole
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Runtime;

namespace Com.Evvador.Android.Sdk.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='CTJsonConverter']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/utils/CTJsonConverter", DoNotGenerateAcw=true)]
	public partial class CTJsonConverter : global::Java.Lang.Object {
		/// <summary>
		/// Shared cache of JNI members for the Java class named here. Every method lookup, the
		/// class handle and the peer type all go through it, so this class name must match the
		/// class registered on the Java side or each lookup fails at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/utils/CTJsonConverter", typeof (CTJsonConverter));

		/// <summary>
		/// Returns the same Java class handle as ThresholdClass, read from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own _members, not the base class's, makes the inherited
		/// Java.Lang.Object machinery resolve members against this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "XAPeerMembers.JniPeerType.GetObjectArgumentsFromManagedType() is safe, as the constructor constructs a JniPeerType for this exact peer type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the base class which Java class and managed
			// type this binding declares, so it can tell calls on this exact type from calls on a
			// managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object; transfer decides
		/// whether this wrapper takes ownership of that reference.
		/// </summary>
		protected CTJsonConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='CTJsonConverter']/constructor[@name='CTJsonConverter' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CTJsonConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer already exists for this instance, so the method
			// returns early and no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {

				// Starts creating a Java instance for the runtime type through the no-argument
				// "()V" constructor; with a managed subclass, that runtime type can differ from
				// CTJsonConverter.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Takes ownership of the new local reference and makes it this object's handle;
				// this must happen before FinishCreateInstance, which needs this instance tied to
				// its Java peer.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='CTJsonConverter']/method[@name='displayUnitFromExtras' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("displayUnitFromExtras", "(Landroid/os/Bundle;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? DisplayUnitFromExtras (global::Android.OS.Bundle? extras)
		{
			try {
				// One slot for the single Bundle argument; a null extras becomes a zero handle,
				// which Java sees as null.
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				__a [0] = new global::Java.Interop.JniArgumentValue ((extras == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
				// The key must match the Java method's name and JNI signature exactly, or the
				// method lookup fails.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("displayUnitFromExtras.(Landroid/os/Bundle;)Lorg/json/JSONObject;", __a);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it; a null Java result gives a zero handle and so a null return.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps extras reachable until the call ends, so its raw handle isn't invalidated
				// by collection while Java still uses it.
				global::System.GC.KeepAlive (extras);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='CTJsonConverter']/method[@name='from' and count(parameter)=4 and parameter[1][@type='com.evvador.android.sdk.DeviceInfo'] and parameter[2][@type='com.evvador.android.sdk.CoreMetaData'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[global::Android.Runtime.Register ("from", "(Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/CoreMetaData;ZZ)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? From (global::Com.Evvador.Android.Sdk.DeviceInfo? deviceInfo, global::Com.Evvador.Android.Sdk.CoreMetaData? coreMetaData, bool enableNetworkInfoReporting, bool deviceIsMultiUser)
		{
			try {
				// The four slots follow the JNI signature in order: two object handles, then two
				// booleans (the ZZ part), so reordering these assignments would send the wrong
				// values.
				var __a = stackalloc global::Java.Interop.JniArgumentValue [4];
				__a [0] = new global::Java.Interop.JniArgumentValue ((deviceInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deviceInfo).Handle);
				__a [1] = new global::Java.Interop.JniArgumentValue ((coreMetaData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) coreMetaData).Handle);
				// The two bool flags are passed as JNI booleans, so they need no handle and no
				// KeepAlive in the finally block.
				__a [2] = new global::Java.Interop.JniArgumentValue (enableNetworkInfoReporting);
				__a [3] = new global::Java.Interop.JniArgumentValue (deviceIsMultiUser);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("from.(Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/CoreMetaData;ZZ)Lorg/json/JSONObject;", __a);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the two reference arguments need KeepAlive; the booleans were copied into
				// the argument array by value.
				global::System.GC.KeepAlive (deviceInfo);
				global::System.GC.KeepAlive (coreMetaData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='CTJsonConverter']/method[@name='getErrorObject' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.validation.ValidationResult']]"
		[global::Android.Runtime.Register ("getErrorObject", "(Lcom/evvador/android/sdk/validation/ValidationResult;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? GetErrorObject (global::Com.Evvador.Android.Sdk.Validation.ValidationResult? vr)
		{
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null vr is passed to Java as null; any null handling happens on the Java side.
				__a [0] = new global::Java.Interop.JniArgumentValue ((vr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) vr).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getErrorObject.(Lcom/evvador/android/sdk/validation/ValidationResult;)Lorg/json/JSONObject;", __a);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (vr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='CTJsonConverter']/method[@name='getRenderedTargetList' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("getRenderedTargetList", "(Ljava/lang/Object;)Lorg/json/JSONArray;", "")]
		public static unsafe global::Org.Json.JSONArray? GetRenderedTargetList (global::Java.Lang.Object? dbAdapter)
		{
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				// dbAdapter is typed as a plain Java object, so any Java object passes here;
				// whether it suits the Java method is decided only on the Java side.
				__a [0] = new global::Java.Interop.JniArgumentValue ((dbAdapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dbAdapter).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getRenderedTargetList.(Ljava/lang/Object;)Lorg/json/JSONArray;", __a);
				// The result is wrapped as a JSONArray instead of a JSONObject, matching the
				// JSONArray return type in the signature.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (dbAdapter);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='CTJsonConverter']/method[@name='getWzrkFields' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("getWzrkFields", "(Landroid/os/Bundle;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? GetWzrkFields (global::Android.OS.Bundle? root)
		{
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Three GetWzrkFields overloads exist; C# overload resolution picks one by the
				// managed argument type, and each passes a different JNI signature to reach the
				// matching Java overload.
				__a [0] = new global::Java.Interop.JniArgumentValue ((root == null) ? IntPtr.Zero : ((global::Java.Lang.Object) root).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getWzrkFields.(Landroid/os/Bundle;)Lorg/json/JSONObject;", __a);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (root);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='CTJsonConverter']/method[@name='getWzrkFields' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.inapp.CTInAppNotification']]"
		[global::Android.Runtime.Register ("getWzrkFields", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? GetWzrkFields (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? root)
		{
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				// This overload takes an in-app notification object; only its signature string
				// differs from the other two overloads.
				__a [0] = new global::Java.Interop.JniArgumentValue ((root == null) ? IntPtr.Zero : ((global::Java.Lang.Object) root).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getWzrkFields.(Lcom/evvador/android/sdk/inapp/CTInAppNotification;)Lorg/json/JSONObject;", __a);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (root);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='CTJsonConverter']/method[@name='getWzrkFields' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.inbox.CTInboxMessage']]"
		[global::Android.Runtime.Register ("getWzrkFields", "(Lcom/evvador/android/sdk/inbox/CTInboxMessage;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? GetWzrkFields (global::Com.Evvador.Android.Sdk.Inbox.CTInboxMessage? root)
		{
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				// This overload takes an inbox message object; as with the others, a null root
				// reaches Java as null.
				__a [0] = new global::Java.Interop.JniArgumentValue ((root == null) ? IntPtr.Zero : ((global::Java.Lang.Object) root).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getWzrkFields.(Lcom/evvador/android/sdk/inbox/CTInboxMessage;)Lorg/json/JSONObject;", __a);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (root);
			}
		}

		/// <summary>
		/// The Java method is generic in T, which JNI sees as Object, so callers get
		/// Java.Lang.Object elements and must cast them themselves.
		/// </summary>
		[global::Android.Runtime.Register ("toArray", "(Lorg/json/JSONArray;)[Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Java.Lang.Object[]? ToArray (global::Org.Json.JSONArray jsonArray)
		{
			try {
				 var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The parameter is declared non-nullable, yet a null still becomes a zero handle
				// here instead of failing in managed code.
				__a [0] = new global::Java.Interop.JniArgumentValue ((jsonArray == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonArray).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toArray.(Lorg/json/JSONArray;)[Ljava/lang/Object;", __a);
			// Builds a managed Java.Lang.Object array from the returned Java array and releases
			// the local reference; a null Java array comes back as null.
			return (global::Java.Lang.Object[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
			} finally {
				global::System.GC.KeepAlive (jsonArray);
			}
		}

		[global::Android.Runtime.Register ("toJsonArray", "(Ljava/util/List;)Lorg/json/JSONArray;", "")]
		public static unsafe global::Org.Json.JSONArray? ToJsonArray (IList<object>? list)
		{
			// Converts the managed list into a Java List local reference; this method owns that
			// reference, so the finally block must delete it or it leaks until the thread returns
			// to Java.
			IntPtr native_list = global::Android.Runtime.JavaList<object>.ToLocalJniHandle (list);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				__a [0] = new global::Java.Interop.JniArgumentValue (native_list);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJsonArray.(Ljava/util/List;)Lorg/json/JSONArray;", __a);
				// The returned JSONArray is a new local reference whose ownership passes to the
				// managed wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting native_list is done after the call has returned, because Java reads the
				// list during the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_list);
				global::System.GC.KeepAlive (list);
			}
		}

		[global::Android.Runtime.Register ("toJsonObject", "(Ljava/lang/String;Lcom/evvador/android/sdk/Logger;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? ToJsonObject (string? json, global::Com.Evvador.Android.Sdk.Logger? logger, string? accountId)
		{
			// Both strings become new Java string local references owned by this method; a null
			// string gives a zero handle.
			IntPtr native_json = global::Android.Runtime.JNIEnv.NewString (json);
			IntPtr native_accountId = global::Android.Runtime.JNIEnv.NewString (accountId);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [3];
				__a [0] = new global::Java.Interop.JniArgumentValue (native_json);
				// logger is borrowed, not created here, so it is only kept alive and never has its
				// reference deleted.
				__a [1] = new global::Java.Interop.JniArgumentValue ((logger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logger).Handle);
				__a [2] = new global::Java.Interop.JniArgumentValue (native_accountId);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJsonObject.(Ljava/lang/String;Lcom/evvador/android/sdk/Logger;Ljava/lang/String;)Lorg/json/JSONObject;", __a);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes both temporary Java strings in the finally block, so they are released
				// even when the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_json);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_accountId);
				global::System.GC.KeepAlive (logger);
			}
		}

		[global::Android.Runtime.Register ("toJsonString", "(Ljava/lang/Object;)Ljava/lang/String;", "")]
		public static unsafe string? ToJsonString (global::Java.Lang.Object? value)
		{
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Any Java object, or null, can be passed; the JSON text itself is built on the
				// Java side.
				__a [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJsonString.(Ljava/lang/Object;)Ljava/lang/String;", __a);
			// Reads the returned Java string into a .NET string and releases the local reference;
			// a null Java string gives null.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (value);
			}
		}

		[global::Android.Runtime.Register ("toList", "(Lorg/json/JSONArray;)Ljava/util/ArrayList;", "")]
		public static unsafe IList<object>? ToList (global::Org.Json.JSONArray array)
		{
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				// As with ToArray, a null array becomes a zero handle despite the non-nullable
				// parameter.
				__a [0] = new global::Java.Interop.JniArgumentValue ((array == null) ? IntPtr.Zero : ((global::Java.Lang.Object) array).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toList.(Lorg/json/JSONArray;)Ljava/util/ArrayList;", __a);
				// Wraps the returned ArrayList as an IList<object> that takes ownership of the
				// reference, so element reads and writes go through JNI into the Java list.
				return global::Android.Runtime.JavaList<object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (array);
			}
		}

	}
}
