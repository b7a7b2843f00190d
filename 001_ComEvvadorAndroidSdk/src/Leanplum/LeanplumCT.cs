/*
 * Exposes a Java class's static API to managed Android code. Each static member turns its managed
 * arguments into JNI values, then reads a Java static field or calls a Java static method through
 * the shared _members table, using a "name.descriptor" key, and converts any result back. Strings
 * become JNI local references through JNIEnv.NewString, and dictionaries become java.util.Map
 * handles through JavaDictionary.ToLocalJniHandle; these local references are deleted in a finally
 * block once the call returns or throws. Arguments that are already Java peers pass their existing
 * Handle and are held with GC.KeepAlive instead. The only state is the static _members table, so
 * no call order is enforced here.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Leanplum {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/leanplum/LeanplumCT", DoNotGenerateAcw=true)]
	public sealed class LeanplumCT : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/field[@name='INSTANCE']"
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Evvador.Android.Sdk.Leanplum.LeanplumCT? Instance {
			// Reads the Java static field INSTANCE on every access rather than keeping it in a
			// managed static. TransferLocalRef hands the local reference from GetObjectValue to
			// GetObject, which takes over releasing it and returns the managed wrapper.
			get {
				// The key is the field name, a dot and its JNI type descriptor. It must match the
				// Java field exactly, or the lookup fails at runtime.
				const string __id = "INSTANCE.Lcom/evvador/android/sdk/leanplum/LeanplumCT;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Leanplum.LeanplumCT> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Per-class JNI lookup table shared by every member here. It locates the Java class by its
		/// slash-separated name and resolves fields and methods from the keys passed to
		/// StaticFields and StaticMethods. As a static readonly initializer, it is set before any
		/// static member of the class runs, even though Instance is declared above it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/leanplum/LeanplumCT", typeof (LeanplumCT));

		/// <summary>
		/// Raw JNI class handle, taken from the same _members table. Because it is internal, other
		/// code in this assembly can reach the Java class without doing its own lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the base Java.Lang.Object, so instance-level machinery uses
		/// this class's lookups instead of the base class's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// wrapper stands for. Both come from _members, so they stay consistent with the class name
		/// given to it.
		/// </summary>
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
		/// Wraps an existing Java object handle instead of creating a Java object, as GetObject
		/// does for Instance. transfer says whether the wrapper takes ownership of the reference.
		/// There is no other constructor and the class is sealed, so code outside this assembly
		/// cannot create instances.
		/// </summary>
		internal LeanplumCT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		unsafe public static string? PurchaseEventName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='getPurchaseEventName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPurchaseEventName", "()Ljava/lang/String;", "")]
			get {
				// The descriptor "()Ljava/lang/String;" means no parameters and a String result.
				// This is why the call below passes a null argument pointer.
				const string __id = "getPurchaseEventName.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetString converts the returned java.lang.String into a managed string and, with
				// TransferLocalRef, also releases that local reference. A null Java result comes
				// back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='advanceTo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("advanceTo", "(Ljava/lang/String;)V", "")]
		unsafe public static void AdvanceTo (string? state)
		{
			// NewString creates a JNI local reference holding a copy of the text. A null state
			// gives a zero handle, which Java receives as null.
			var native_state = JNIEnv.NewString (state);
			// The finally deletes the local reference whether the Java call returns normally or
			// throws. Without it, local references would pile up in the thread's local reference
			// table while managed code keeps calling in.
			try {
				// stackalloc keeps the argument array on the stack for this call only. Its length
				// and slot order must match the parameter list in the descriptor, or Java reads
				// the wrong values.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_state);
				// The descriptor "(Ljava/lang/String;)V" is what selects the one-string advanceTo
				// among its Java overloads. Changing the key or the argument count breaks that
				// match.
				_members.StaticMethods.InvokeVoidMethod ("advanceTo.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_state);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='advanceTo' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("advanceTo", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		unsafe public static void AdvanceTo (string? state, string? info)
		{
			// A call written as AdvanceTo(state, null) is ambiguous between this overload and the
			// dictionary one. Both parameters accept null, so the caller must cast null to string
			// or to the dictionary type.
			var native_state = JNIEnv.NewString (state);
			var native_info = JNIEnv.NewString (info);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_state);
				__args [1] = new JniArgumentValue (native_info);
				_members.StaticMethods.InvokeVoidMethod ("advanceTo.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_state);
				JNIEnv.DeleteLocalRef (native_info);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='advanceTo' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("advanceTo", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "")]
		unsafe public static void AdvanceTo (string? state, string? info, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? @params)
		{
			var native_state = JNIEnv.NewString (state);
			var native_info = JNIEnv.NewString (info);
			// ToLocalJniHandle yields a java.util.Map local reference for the managed dictionary.
			// Values are already Java.Lang.Object, so each entry crosses as a Java String key and
			// a Java object value.
			var native_params = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_state);
				__args [1] = new JniArgumentValue (native_info);
				__args [2] = new JniArgumentValue (native_params);
				_members.StaticMethods.InvokeVoidMethod ("advanceTo.(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_state);
				JNIEnv.DeleteLocalRef (native_info);
				JNIEnv.DeleteLocalRef (native_params);
				// Keeps the managed dictionary reachable until after the Java call and the handle
				// deletion. If the handle belongs to a Java object owned by that instance, the
				// collector cannot release it while Java still uses the map.
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='advanceTo' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("advanceTo", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		unsafe public static void AdvanceTo (string? state, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? @params)
		{
			// This overload and AdvanceTo(state, info) both take two arguments. Only the
			// descriptor ending in Ljava/util/Map; routes the call to the Java map variant.
			var native_state = JNIEnv.NewString (state);
			var native_params = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_state);
				__args [1] = new JniArgumentValue (native_params);
				_members.StaticMethods.InvokeVoidMethod ("advanceTo.(Ljava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_state);
				JNIEnv.DeleteLocalRef (native_params);
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='initWithContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("initWithContext", "(Landroid/content/Context;)V", "")]
		unsafe public static void InitWithContext (global::Android.Content.Context? context)
		{
			// The try here exists only so GC.KeepAlive runs after the Java call. Keeping context
			// reachable keeps its Handle valid while Java uses it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A Context is already a Java peer, so its existing Handle is passed directly and
				// no local reference is created or deleted. A null context becomes IntPtr.Zero, a
				// Java null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.StaticMethods.InvokeVoidMethod ("initWithContext.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='initWithInstance' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.EvvaDorAPI']]"
		[global::Android.Runtime.Register ("initWithInstance", "(Lcom/evvador/android/sdk/EvvaDorAPI;)V", "")]
		unsafe public static void InitWithInstance (global::Com.Evvador.Android.Sdk.EvvaDorAPI? evvaDorInstance)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same peer-handle pattern as InitWithContext. The cast to Java.Lang.Object
				// reaches the Handle of the instance argument; null is sent as Java null.
				__args [0] = new JniArgumentValue (evvaDorInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) evvaDorInstance).Handle);
				_members.StaticMethods.InvokeVoidMethod ("initWithInstance.(Lcom/evvador/android/sdk/EvvaDorAPI;)V", __args);
			} finally {
				GC.KeepAlive (evvaDorInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.EvvaDorAPI.LogLevel']]"
		[global::Android.Runtime.Register ("setLogLevel", "(Lcom/evvador/android/sdk/EvvaDorAPI$LogLevel;)V", "")]
		unsafe public static void SetLogLevel (global::Com.Evvador.Android.Sdk.EvvaDorAPI.LogLevel? logLevel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The "$" in the descriptor marks a nested Java class. The log level is therefore
				// a Java object, not a managed enum, and is passed by handle like the other peers;
				// null is sent as Java null.
				__args [0] = new JniArgumentValue (logLevel == null ? IntPtr.Zero : ((global::Java.Lang.Object) logLevel).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setLogLevel.(Lcom/evvador/android/sdk/EvvaDorAPI$LogLevel;)V", __args);
			} finally {
				GC.KeepAlive (logLevel);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='setTrafficSourceInfo' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("setTrafficSourceInfo", "(Ljava/util/Map;)V", "")]
		unsafe public static void SetTrafficSourceInfo (global::System.Collections.Generic.IDictionary<string, string?>? info)
		{
			// This map is string-to-string, unlike the string-to-object maps elsewhere. The JNI
			// descriptor only says java.util.Map, so the entry types are not checked at the
			// boundary; Java sees whatever the dictionary holds.
			var native_info = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (info);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_info);
				_members.StaticMethods.InvokeVoidMethod ("setTrafficSourceInfo.(Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_info);
				// KeepAlive comes after DeleteLocalRef, so the managed dictionary is still
				// reachable while its Java handle is released.
				GC.KeepAlive (info);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='setUserAttributes' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("setUserAttributes", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		unsafe public static void SetUserAttributes (string? userId, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? attributes)
		{
			// The user id and the attribute map are converted into two separate local references.
			// Both are deleted in the finally, and the dictionary is then kept alive past the
			// deletion.
			var native_userId = JNIEnv.NewString (userId);
			var native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_userId);
				__args [1] = new JniArgumentValue (native_attributes);
				// The descriptor "(Ljava/lang/String;Ljava/util/Map;)V" distinguishes this from
				// the one-map setUserAttributes, whose key differs only by the missing String
				// parameter.
				_members.StaticMethods.InvokeVoidMethod ("setUserAttributes.(Ljava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_attributes);
				GC.KeepAlive (attributes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='setUserAttributes' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("setUserAttributes", "(Ljava/util/Map;)V", "")]
		unsafe public static void SetUserAttributes (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? attributes)
		{
			// Sends only the map, with no user id. A literal null argument is unambiguous here,
			// because only one single-argument setUserAttributes overload exists.
			var native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_attributes);
				_members.StaticMethods.InvokeVoidMethod ("setUserAttributes.(Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_attributes);
				GC.KeepAlive (attributes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='setUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setUserId", "(Ljava/lang/String;)V", "")]
		unsafe public static void SetUserId (string? userId)
		{
			// Only a string crosses, so there is nothing to keep alive. The local reference is the
			// only resource and is deleted in the finally.
			var native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				_members.StaticMethods.InvokeVoidMethod ("setUserId.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='track' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;)V", "")]
		unsafe public static void Track (string? e)
		{
			// The simplest track call: one String local reference, created, passed in slot 0 and
			// deleted afterwards.
			var native_e = JNIEnv.NewString (e);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_e);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='track' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;D)V", "")]
		unsafe public static void Track (string? e, double value)
		{
			var native_e = JNIEnv.NewString (e);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_e);
				// The double is stored directly in the argument slot, as D in the descriptor
				// shows. It needs no local reference or cleanup; for example, 4.5 reaches Java as
				// 4.5.
				__args [1] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;D)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='track' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='double'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;DLjava/lang/String;)V", "")]
		unsafe public static void Track (string? e, double value, string? info)
		{
			// Track(e, value, null) is ambiguous between this overload and the one taking a
			// dictionary third. The caller must cast null to pick one.
			var native_e = JNIEnv.NewString (e);
			var native_info = JNIEnv.NewString (info);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_e);
				__args [1] = new JniArgumentValue (value);
				__args [2] = new JniArgumentValue (native_info);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;DLjava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
				JNIEnv.DeleteLocalRef (native_info);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='track' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='double'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;DLjava/lang/String;Ljava/util/Map;)V", "")]
		unsafe public static void Track (string? e, double value, string? info, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? @params)
		{
			var native_e = JNIEnv.NewString (e);
			var native_info = JNIEnv.NewString (info);
			// Three conversions happen before the try. The slot order e, value, info, params
			// follows the descriptor String, D, String, Map exactly.
			var native_params = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_e);
				__args [1] = new JniArgumentValue (value);
				__args [2] = new JniArgumentValue (native_info);
				__args [3] = new JniArgumentValue (native_params);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;DLjava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
				JNIEnv.DeleteLocalRef (native_info);
				JNIEnv.DeleteLocalRef (native_params);
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='track' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='double'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;DLjava/util/Map;)V", "")]
		unsafe public static void Track (string? e, double value, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? @params)
		{
			// Same as the four-argument track but without info, so the map moves up to slot 2 to
			// match the descriptor.
			var native_e = JNIEnv.NewString (e);
			var native_params = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_e);
				__args [1] = new JniArgumentValue (value);
				__args [2] = new JniArgumentValue (native_params);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;DLjava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
				JNIEnv.DeleteLocalRef (native_params);
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='track' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		unsafe public static void Track (string? e, string? info)
		{
			// Track(e, null) is ambiguous between this overload and Track(e, params). A cast on
			// the null argument picks one.
			var native_e = JNIEnv.NewString (e);
			var native_info = JNIEnv.NewString (info);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_e);
				__args [1] = new JniArgumentValue (native_info);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
				JNIEnv.DeleteLocalRef (native_info);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='track' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		unsafe public static void Track (string? e, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? @params)
		{
			var native_e = JNIEnv.NewString (e);
			// Here the map is the second argument. Its descriptor
			// "(Ljava/lang/String;Ljava/util/Map;)V" has no D, so no numeric value is sent.
			var native_params = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_e);
				__args [1] = new JniArgumentValue (native_params);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
				JNIEnv.DeleteLocalRef (native_params);
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='trackGooglePlayPurchase' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("trackGooglePlayPurchase", "(Ljava/lang/String;Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "")]
		unsafe public static void TrackGooglePlayPurchase (string? eventName, string? item, long priceMicros, string? currencyCode, string? purchaseData, string? dataSignature, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? @params)
		{
			// Five strings and one map are converted before the try, giving six local references.
			// The long priceMicros is the seventh argument and needs none.
			var native_eventName = JNIEnv.NewString (eventName);
			var native_item = JNIEnv.NewString (item);
			var native_currencyCode = JNIEnv.NewString (currencyCode);
			var native_purchaseData = JNIEnv.NewString (purchaseData);
			var native_dataSignature = JNIEnv.NewString (dataSignature);
			var native_params = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue (native_item);
				// priceMicros is passed as a JNI long, J in the descriptor, with no scaling on
				// this side: 1990000 arrives in Java as 1990000.
				__args [2] = new JniArgumentValue (priceMicros);
				__args [3] = new JniArgumentValue (native_currencyCode);
				__args [4] = new JniArgumentValue (native_purchaseData);
				__args [5] = new JniArgumentValue (native_dataSignature);
				__args [6] = new JniArgumentValue (native_params);
				_members.StaticMethods.InvokeVoidMethod ("trackGooglePlayPurchase.(Ljava/lang/String;Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				// All six local references are deleted here, matching the six created before the
				// try; the long needs no cleanup.
				JNIEnv.DeleteLocalRef (native_eventName);
				JNIEnv.DeleteLocalRef (native_item);
				JNIEnv.DeleteLocalRef (native_currencyCode);
				JNIEnv.DeleteLocalRef (native_purchaseData);
				JNIEnv.DeleteLocalRef (native_dataSignature);
				JNIEnv.DeleteLocalRef (native_params);
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='trackGooglePlayPurchase' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("trackGooglePlayPurchase", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		unsafe public static void TrackGooglePlayPurchase (string? item, long priceMicros, string? currencyCode, string? purchaseData, string? dataSignature)
		{
			// Unlike the seven-argument overload, there is no event name, so the item takes slot
			// 0. With no map, four local references and no KeepAlive are needed.
			var native_item = JNIEnv.NewString (item);
			var native_currencyCode = JNIEnv.NewString (currencyCode);
			var native_purchaseData = JNIEnv.NewString (purchaseData);
			var native_dataSignature = JNIEnv.NewString (dataSignature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_item);
				__args [1] = new JniArgumentValue (priceMicros);
				__args [2] = new JniArgumentValue (native_currencyCode);
				__args [3] = new JniArgumentValue (native_purchaseData);
				__args [4] = new JniArgumentValue (native_dataSignature);
				_members.StaticMethods.InvokeVoidMethod ("trackGooglePlayPurchase.(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_item);
				JNIEnv.DeleteLocalRef (native_currencyCode);
				JNIEnv.DeleteLocalRef (native_purchaseData);
				JNIEnv.DeleteLocalRef (native_dataSignature);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='trackGooglePlayPurchase' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("trackGooglePlayPurchase", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "")]
		unsafe public static void TrackGooglePlayPurchase (string? item, long priceMicros, string? currencyCode, string? purchaseData, string? dataSignature, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? @params)
		{
			// Same as the five-argument overload, with the map appended as slot 5. That adds one
			// more local reference to delete and a KeepAlive for the dictionary.
			var native_item = JNIEnv.NewString (item);
			var native_currencyCode = JNIEnv.NewString (currencyCode);
			var native_purchaseData = JNIEnv.NewString (purchaseData);
			var native_dataSignature = JNIEnv.NewString (dataSignature);
			var native_params = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_item);
				__args [1] = new JniArgumentValue (priceMicros);
				__args [2] = new JniArgumentValue (native_currencyCode);
				__args [3] = new JniArgumentValue (native_purchaseData);
				__args [4] = new JniArgumentValue (native_dataSignature);
				__args [5] = new JniArgumentValue (native_params);
				_members.StaticMethods.InvokeVoidMethod ("trackGooglePlayPurchase.(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_item);
				JNIEnv.DeleteLocalRef (native_currencyCode);
				JNIEnv.DeleteLocalRef (native_purchaseData);
				JNIEnv.DeleteLocalRef (native_dataSignature);
				JNIEnv.DeleteLocalRef (native_params);
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.leanplum']/class[@name='LeanplumCT']/method[@name='trackPurchase' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='double'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("trackPurchase", "(Ljava/lang/String;DLjava/lang/String;Ljava/util/Map;)V", "")]
		unsafe public static void TrackPurchase (string? e, double value, string? currencyCode, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? @params)
		{
			// value is a double here (D), unlike the long priceMicros of the purchase overloads
			// above. A fractional amount such as 1.99 therefore passes as is, alongside a currency
			// code string and a map.
			var native_e = JNIEnv.NewString (e);
			var native_currencyCode = JNIEnv.NewString (currencyCode);
			var native_params = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_e);
				__args [1] = new JniArgumentValue (value);
				__args [2] = new JniArgumentValue (native_currencyCode);
				__args [3] = new JniArgumentValue (native_params);
				// The argument order e, value, currencyCode, params matches the descriptor String,
				// D, String, Map; swapping slots would hand Java the wrong types.
				_members.StaticMethods.InvokeVoidMethod ("trackPurchase.(Ljava/lang/String;DLjava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
				JNIEnv.DeleteLocalRef (native_currencyCode);
				JNIEnv.DeleteLocalRef (native_params);
				GC.KeepAlive (@params);
			}
		}
	}
}
