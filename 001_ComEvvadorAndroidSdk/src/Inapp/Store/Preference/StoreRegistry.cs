/*
 * Managed peer of a Java object that bundles four stores: an InAppStore, an ImpressionStore, a
 * LegacyInAppStore and an InAppAssetsStore. The store references live only on the Java side, and
 * each property get or set, each ComponentN method and Copy makes one JNI call through the static
 * _members table and wraps whatever Java returns, so nothing is cached in managed code. An
 * instance is made either with no arguments or from all four stores at once, and Copy asks Java
 * for a registry built from four given stores. Null arguments are sent to Java as null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Inapp.Store.Preference {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/inapp/store/preference/StoreRegistry", DoNotGenerateAcw=true)]
	public sealed partial class StoreRegistry : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base member with new and returns the JNI class handle resolved by _members,
		/// shared by every instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared static table, so every instance resolves its methods and class handle
		/// through the same entry.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so they always name this
		/// registry's Java class and managed type.
		/// </summary>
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
		/// The runtime uses this to wrap a registry that Java already created; transfer says
		/// whether the reference is taken over or borrowed.
		/// </summary>
		internal StoreRegistry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']/constructor[@name='StoreRegistry' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StoreRegistry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so a nonzero Handle means a Java object is
			// already bound and no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Creates the Java object through its no-argument constructor, in the order start,
			// bind the handle taking over the local reference, then finish.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']/constructor[@name='StoreRegistry' and count(parameter)=4 and parameter[1][@type='com.evvador.android.sdk.inapp.store.preference.InAppStore'] and parameter[2][@type='com.evvador.android.sdk.inapp.store.preference.ImpressionStore'] and parameter[3][@type='com.evvador.android.sdk.inapp.store.preference.LegacyInAppStore'] and parameter[4][@type='com.evvador.android.sdk.inapp.store.preference.InAppAssetsStore']]"
		[Register (".ctor", "(Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;)V", "")]
		public unsafe StoreRegistry (global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppStore? inAppStore, global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.ImpressionStore? impressionStore, global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.LegacyInAppStore? legacyInAppStore, global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppAssetsStore? inAppAssetsStore) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each store is reduced to its JNI handle, or to zero for null, which Java receives as
			// null.
			global::System.IntPtr native_inAppStore = inAppStore == null ? IntPtr.Zero : ((global::Java.Lang.Object) inAppStore).Handle;
			global::System.IntPtr native_impressionStore = impressionStore == null ? IntPtr.Zero : ((global::Java.Lang.Object) impressionStore).Handle;
			global::System.IntPtr native_legacyInAppStore = legacyInAppStore == null ? IntPtr.Zero : ((global::Java.Lang.Object) legacyInAppStore).Handle;
			global::System.IntPtr native_inAppAssetsStore = inAppAssetsStore == null ? IntPtr.Zero : ((global::Java.Lang.Object) inAppAssetsStore).Handle;
			// The four slots follow the order of the signature string, InAppStore,
			// ImpressionStore, LegacyInAppStore, InAppAssetsStore; swapping two would hand Java
			// the wrong store for a parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_inAppStore);
			__args [1] = new JniArgumentValue (native_impressionStore);
			__args [2] = new JniArgumentValue (native_legacyInAppStore);
			__args [3] = new JniArgumentValue (native_inAppAssetsStore);
			global::Java.Interop.JniObjectReference o;
			try {
				// This signature string selects the four-argument Java constructor and is passed
				// to both Start and Finish.
				o = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;)V", this, __args);
			} finally {
				// Keeps each store reachable until the Java constructor has returned, so its
				// handle stays valid for the whole call, also when the call throws.
				global::System.GC.KeepAlive (inAppStore);
				global::System.GC.KeepAlive (impressionStore);
				global::System.GC.KeepAlive (legacyInAppStore);
				global::System.GC.KeepAlive (inAppAssetsStore);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']/method[@name='getImpressionStore' and count(parameter)=0]"
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.ImpressionStore? ImpressionStore {
			[Register ("getImpressionStore", "()Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;", "")]
			get {

				// Calls the registry class's own getImpressionStore nonvirtually; the returned
				// local reference goes to the wrapper, and a null result comes back as null.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getImpressionStore.()Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.ImpressionStore> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setImpressionStore", "(Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Sends the new store's handle, or zero for null, to setImpressionStore.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setImpressionStore.(Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;)V", this, __args);
				} finally {
					// Keeps value reachable until setImpressionStore has returned, so its handle
					// stays valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']/method[@name='getInAppAssetsStore' and count(parameter)=0]"
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppAssetsStore? InAppAssetsStore {
			[Register ("getInAppAssetsStore", "()Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;", "")]
			get {

				// Same pattern as ImpressionStore: every read is a fresh JNI call, so it reflects
				// what Java's getter returns at that moment.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInAppAssetsStore.()Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppAssetsStore> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setInAppAssetsStore", "(Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, so Java's setter receives null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setInAppAssetsStore.(Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']/method[@name='getInAppStore' and count(parameter)=0]"
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppStore? InAppStore {
			[Register ("getInAppStore", "()Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;", "")]
			get {

				// Each read asks Java's getInAppStore again; no value is kept on the managed side.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInAppStore.()Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppStore> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setInAppStore", "(Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The store's handle, or zero for null, is the single argument to
					// setInAppStore.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setInAppStore.(Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']/method[@name='getLegacyInAppStore' and count(parameter)=0]"
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.LegacyInAppStore? LegacyInAppStore {
			[Register ("getLegacyInAppStore", "()Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;", "")]
			get {

				// Reads through Java's getLegacyInAppStore and wraps the returned local reference,
				// taking ownership of it.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLegacyInAppStore.()Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.LegacyInAppStore> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLegacyInAppStore", "(Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the handle of value, or zero for null, to setLegacyInAppStore, which
					// is kept reachable until the call ends.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLegacyInAppStore.(Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppStore Component1 ()
		{
			// Calls Java's component1, whose return type is InAppStore, the type of the first
			// constructor parameter; the ! only silences the nullable warning, so a null Java
			// result still comes back as null.
			const string __id = "component1.()Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;";
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppStore> (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.ImpressionStore Component2 ()
		{
			// Calls component2, typed as ImpressionStore, the second constructor parameter's type,
			// with the same ownership and null handling as Component1.
			const string __id = "component2.()Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;";
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.ImpressionStore> (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.LegacyInAppStore Component3 ()
		{
			// Calls component3, typed as LegacyInAppStore, the third constructor parameter's type.
			const string __id = "component3.()Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;";
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.LegacyInAppStore> (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppAssetsStore Component4 ()
		{
			// Calls component4, typed as InAppAssetsStore, the fourth constructor parameter's
			// type.
			const string __id = "component4.()Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;";
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppAssetsStore> (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='StoreRegistry']/method[@name='copy' and count(parameter)=4 and parameter[1][@type='com.evvador.android.sdk.inapp.store.preference.InAppStore'] and parameter[2][@type='com.evvador.android.sdk.inapp.store.preference.ImpressionStore'] and parameter[3][@type='com.evvador.android.sdk.inapp.store.preference.LegacyInAppStore'] and parameter[4][@type='com.evvador.android.sdk.inapp.store.preference.InAppAssetsStore']]"
		[Register ("copy", "(Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;)Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.StoreRegistry Copy (global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppStore? inAppStore, global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.ImpressionStore? impressionStore, global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.LegacyInAppStore? legacyInAppStore, global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.InAppAssetsStore? inAppAssetsStore)
		{
			// Asks Java's copy method for a registry built from the four given stores and wraps
			// the result it returns.
			const string __id = "copy.(Lcom/evvador/android/sdk/inapp/store/preference/InAppStore;Lcom/evvador/android/sdk/inapp/store/preference/ImpressionStore;Lcom/evvador/android/sdk/inapp/store/preference/LegacyInAppStore;Lcom/evvador/android/sdk/inapp/store/preference/InAppAssetsStore;)Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;";
			try {
				// Handles are taken inside try, so the KeepAlive calls in finally run whichever
				// way the call ends; null stores go to Java as null.
				global::System.IntPtr native_inAppStore = inAppStore == null ? IntPtr.Zero : ((global::Java.Lang.Object) inAppStore).Handle;
				global::System.IntPtr native_impressionStore = impressionStore == null ? IntPtr.Zero : ((global::Java.Lang.Object) impressionStore).Handle;
				global::System.IntPtr native_legacyInAppStore = legacyInAppStore == null ? IntPtr.Zero : ((global::Java.Lang.Object) legacyInAppStore).Handle;
				global::System.IntPtr native_inAppAssetsStore = inAppAssetsStore == null ? IntPtr.Zero : ((global::Java.Lang.Object) inAppAssetsStore).Handle;
				// Slot order must match the copy signature: InAppStore, ImpressionStore,
				// LegacyInAppStore, InAppAssetsStore.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_inAppStore);
				__args [1] = new JniArgumentValue (native_impressionStore);
				__args [2] = new JniArgumentValue (native_legacyInAppStore);
				__args [3] = new JniArgumentValue (native_inAppAssetsStore);
				// Called nonvirtually on this object, and the returned registry's local reference
				// is then owned by the new wrapper.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.StoreRegistry> (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps all four stores reachable until Java's copy has returned, so their handles
				// stay valid during the call.
				global::System.GC.KeepAlive (inAppStore);
				global::System.GC.KeepAlive (impressionStore);
				global::System.GC.KeepAlive (legacyInAppStore);
				global::System.GC.KeepAlive (inAppAssetsStore);
			}
		}

		/// <summary>
		/// Ties the Java class name to StoreRegistry; every constructor, property and method above
		/// resolves its Java member through this table by its name-plus-signature key.
		/// </summary>
		private static readonly new global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/inapp/store/preference/StoreRegistry", typeof (StoreRegistry));
	}
}
