/*
 * Exposes a Java store-provider class and its nested companion to managed code, each forwarding
 * calls to the matching Java member over JNI. Both classes keep a static JniPeerMembers table that
 * binds them to their Java class and resolves members by name and signature. Each instance method
 * turns string arguments into Java local references and packs all arguments into a stack array. It
 * then invokes the Java method non-virtually and wraps the returned reference as a managed object
 * or string. The string references are deleted in a finally block, and object arguments are kept
 * alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {
	[global::Android.Runtime.Register ("com/evvador/android/sdk/StoreProvider", DoNotGenerateAcw=true)]
	public sealed partial class StoreProvider : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for the bound Java class, read from the shared member table rather
		/// than looked up on each access.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the member table, so inherited JNI calls resolve against
		/// this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle from the same member table, so base-class lookups treat
		/// this class as the boundary of the binding.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, giving the type the member table was created for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Single per-type table pairing the JNI class name with this managed type; every property,
		/// constructor and method in the class routes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/StoreProvider", typeof (StoreProvider));

		/// <summary>
		/// Wraps an existing Java object; the ownership flag decides whether the wrapper takes over
		/// the incoming reference or copies it.
		/// </summary>
		internal StoreProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Calls the base with a zero handle so that no Java object is bound yet; the body then
		/// creates one through the Java no-argument constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StoreProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means something already bound a Java peer during base
			// construction, so creating a second object would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the runtime type, which may be a subclass, and
				// returns a local reference to it.
				JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance, because that step runs the
				// Java constructor against this wrapper's reference.
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor matching the "()V" signature; the empty finally block
				// releases nothing, since no arguments were allocated.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='StoreProvider']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Evvador.Android.Sdk.StoreProvider Instance {
			// Each read of this property performs a fresh static JNI call to getInstance, so the
			// result is not cached on the managed side.
			[Register ("getInstance", "()Lcom/evvador/android/sdk/StoreProvider;", "")]
			get {
				const string __id = "getInstance.()Lcom/evvador/android/sdk/StoreProvider;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef lets the wrapper take ownership of the returned local
				// reference, so it is not deleted separately here.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.StoreProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='StoreProvider']/method[@name='constructStorePreferenceName' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("constructStorePreferenceName", "(ILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string? ConstructStorePreferenceName (int storeType, string? deviceId, string? accountId)
		{
			// Both strings become Java local references before the try block, so the finally block
			// can delete them whether or not the call throws.
			IntPtr native_deviceId = JNIEnv.NewString (deviceId);
			IntPtr native_accountId = JNIEnv.NewString (accountId);
			const string __id = "constructStorePreferenceName.(ILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			try {
				// Arguments are packed in the order of the JNI signature, an int followed by two
				// strings, in a buffer on the stack that lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (storeType);
				__args [1] = new JniArgumentValue (native_deviceId);
				__args [2] = new JniArgumentValue (native_accountId);
				// The non-virtual call dispatches straight to this class's Java method, skipping
				// any override; the sealed class cannot be subclassed on the managed side.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Converts the returned Java string to a managed string and takes ownership of its
				// local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Local references are limited per JNI frame, so deleting them here keeps repeated
				// calls from piling them up.
				JNIEnv.DeleteLocalRef (native_deviceId);
				JNIEnv.DeleteLocalRef (native_accountId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='StoreProvider']/method[@name='getCTPreference' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getCTPreference", "(Landroid/content/Context;Ljava/lang/String;)Lcom/evvador/android/sdk/store/preference/CTPreference;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Store.Preference.CTPreference? GetCTPreference (global::Android.Content.Context? context, string? prefName)
		{
			// The Context is passed by its existing handle, so only the preference name needs a
			// new local reference.
			IntPtr native_prefName = JNIEnv.NewString (prefName);
			const string __id = "getCTPreference.(Landroid/content/Context;Ljava/lang/String;)Lcom/evvador/android/sdk/store/preference/CTPreference;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Context is sent as a zero handle, which Java receives as a null argument.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_prefName);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned CTPreference reference, taking ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.CTPreference> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_prefName);
				// Keeps the Context wrapper reachable until the Java call has returned, so its
				// handle cannot be released while Java is still using it.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='StoreProvider']/method[@name='provideImpressionStore' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("provideImpressionStore", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.ImpressionStore? ProvideImpressionStore (global::Android.Content.Context? context, string? deviceId, string? accountId)
		{
			// Follows the same pattern as GetCTPreference but with two string arguments, device id
			// before account id, matching the JNI signature.
			IntPtr native_deviceId = JNIEnv.NewString (deviceId);
			IntPtr native_accountId = JNIEnv.NewString (accountId);
			const string __id = "provideImpressionStore.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_deviceId);
				__args [2] = new JniArgumentValue (native_accountId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned ImpressionStore reference and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.ImpressionStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_deviceId);
				JNIEnv.DeleteLocalRef (native_accountId);
				// Only the Context needs keeping alive here; the two string references were
				// created locally and have just been deleted.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='StoreProvider']/method[@name='provideInAppAssetsStore' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("provideInAppAssetsStore", "(Landroid/content/Context;Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppAssetsStore? ProvideInAppAssetsStore (global::Android.Content.Context? context, string? accountId)
		{
			// Takes a Context and a single account-id string, and returns the in-app assets store
			// from Java.
			IntPtr native_accountId = JNIEnv.NewString (accountId);
			const string __id = "provideInAppAssetsStore.(Landroid/content/Context;Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_accountId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned InAppAssetsStore reference and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppAssetsStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_accountId);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='StoreProvider']/method[@name='provideInAppStore' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.cryption.CryptHandler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("provideInAppStore", "(Landroid/content/Context;Lcom/evvador/android/sdk/cryption/CryptHandler;Ljava/lang/String;Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppStore? ProvideInAppStore (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.Cryption.CryptHandler? cryptHandler, string? deviceId, string? accountId)
		{
			// This method passes the most arguments: two Java objects, then the device and account
			// strings, in that fixed order.
			IntPtr native_deviceId = JNIEnv.NewString (deviceId);
			IntPtr native_accountId = JNIEnv.NewString (accountId);
			const string __id = "provideInAppStore.(Landroid/content/Context;Lcom/evvador/android/sdk/cryption/CryptHandler;Ljava/lang/String;Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The CryptHandler is passed by handle just like the Context, so a null handler
				// reaches Java as null.
				__args [1] = new JniArgumentValue (cryptHandler == null ? IntPtr.Zero : ((global::Java.Lang.Object) cryptHandler).Handle);
				__args [2] = new JniArgumentValue (native_deviceId);
				__args [3] = new JniArgumentValue (native_accountId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned InAppStore reference and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_deviceId);
				JNIEnv.DeleteLocalRef (native_accountId);
				GC.KeepAlive (context);
				// Both object arguments are kept alive, because each was passed only as a raw
				// handle and nothing else holds the wrappers during the call.
				GC.KeepAlive (cryptHandler);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='StoreProvider']/method[@name='provideLegacyInAppStore' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("provideLegacyInAppStore", "(Landroid/content/Context;Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.LegacyInAppStore? ProvideLegacyInAppStore (global::Android.Content.Context? context, string? accountId)
		{
			// Same shape as ProvideInAppAssetsStore, a Context and an account id, but returns the
			// legacy in-app store type.
			IntPtr native_accountId = JNIEnv.NewString (accountId);
			const string __id = "provideLegacyInAppStore.(Landroid/content/Context;Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_accountId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned LegacyInAppStore reference and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.LegacyInAppStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_accountId);
				GC.KeepAlive (context);
			}
		}

		[global::Android.Runtime.Register ("com/evvador/android/sdk/StoreProvider$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// The nested class keeps its own member table, so this handle belongs to the
			/// companion's Java class, not to the outer class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Separate table keyed by the companion's JNI name; sharing the outer table would
			/// resolve members against the wrong Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/StoreProvider$Companion", typeof (Companion));

			/// <summary>
			/// Wraps an existing companion reference under the given ownership rule.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The only public constructor takes a DefaultConstructorMarker argument to match the
			/// Java constructor signature.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the outer constructor: skip creation when a Java peer is already
				// bound.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed as a zero handle; the same argument buffer is then
					// used for both the start and finish steps of creation.
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with the marker argument after SetHandle has bound
					// the new reference to this wrapper.
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker wrapper alive until construction completes, since Java was
					// given only its raw handle.
					GC.KeepAlive (_constructor_marker);
				}
			}

		}
	}
}
