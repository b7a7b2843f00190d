/*
 * Exposes the Java class com/evvador/android/sdk/CallbackManager to C#. Each listener property,
 * list getter and notify or register method forwards to the Java method with the same JNI name and
 * signature through the shared _members table, turning managed peers into JNI handles and results
 * back into managed wrappers. Calls can also run from Java into C#: the Get…Handler methods named
 * in the Register attributes hand out the static n_ callbacks, which look up the managed peer and
 * call its virtual member. The events at the end turn single Java listener setters into C# events
 * by lazily creating one implementor per setter and remembering it in a weak_implementor field.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	/// <java-name>com/evvador/android/sdk/CallbackManager</java-name>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/CallbackManager", DoNotGenerateAcw=true)]
	public class CallbackManager : global::Com.Evvador.Android.Sdk.BaseCallbackManager {
		/// <summary>
		/// Static cache for the JNI callback delegate behind getBatchListener.
		/// GetGetBatchListenerHandler fills it on first request, and it is then held for the life
		/// of the process. This matters because native code keeps a pointer to the delegate, and a
		/// collected delegate could no longer be called from Java. Every other cb_ field below
		/// follows the same rule for its own Java method.
		/// </summary>
		static Delegate cb_getBatchListener;
		static Delegate cb_setBatchListener_Lcom_evvador_android_sdk_network_BatchListener_;
		/// <summary>
		/// Caches the getter callback only: the change-user callback list has a getter and no
		/// setter, so no matching set delegate exists.
		/// </summary>
		static Delegate cb_getChangeUserCallbackList;
		static Delegate cb_getFailureFlushListener;
		static Delegate cb_setFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_;
		static Delegate cb_getFeatureFlagListener;
		static Delegate cb_setFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_;
		static Delegate cb_getFetchInAppsCallback;
		static Delegate cb_setFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_;
		static Delegate cb_getFetchVariablesCallback;
		static Delegate cb_setFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_;
		static Delegate cb_getGeofenceCallback;
		static Delegate cb_setGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_;
		static Delegate cb_getInAppNotificationButtonListener;
		static Delegate cb_setInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_;
		static Delegate cb_getInAppNotificationListener;
		static Delegate cb_setInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_;
		static Delegate cb_getInboxListener;
		static Delegate cb_setInboxListener_Lcom_evvador_android_sdk_CTInboxListener_;
		static Delegate cb_getOnInitEvvaDorIDListener;
		static Delegate cb_setOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_;
		static Delegate cb_getProductConfigListener;
		static Delegate cb_setProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_;
		static Delegate cb_getPushAmpListener;
		static Delegate cb_setPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_;
		static Delegate cb_getPushNotificationListener;
		static Delegate cb_setPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_;
		/// <summary>
		/// Getter-only like the change-user list; the push-permission listeners are otherwise
		/// reached through the register and unregister callbacks cached further down.
		/// </summary>
		static Delegate cb_getPushPermissionResponseListenerList;
		static Delegate cb_getSCDomainListener;
		static Delegate cb_setSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_;
		/// <summary>
		/// Holds the only callback here whose Java method takes no arguments and returns nothing,
		/// so its delegate has just the JNIEnv and this slots.
		/// </summary>
		static Delegate cb__notifyInboxMessagesDidUpdate;
		static Delegate cb_addChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_;
		/// <summary>
		/// Callback for a method whose Java parameter is a java.util.ArrayList rather than a
		/// listener, so its connector converts a list instead of a single peer.
		/// </summary>
		static Delegate cb_notifyDisplayUnitsLoaded_Ljava_util_ArrayList_;
		static Delegate cb_notifyUserProfileInitialized_Ljava_lang_String_;
		static Delegate cb_registerPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_;
		static Delegate cb_removeChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_;
		static Delegate cb_setDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_;
		static Delegate cb_unregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_;
#pragma warning disable 0169
		/// <summary>
		/// Weak link to the IDisplayUnitListenerImplementor that the DisplayUnit event installed
		/// through SetDisplayUnitListener. It is weak so that this field alone does not keep the
		/// implementor alive. EventHelper checks it on each subscription to decide whether a new
		/// implementor has to be created and installed.
		/// </summary>
		WeakReference weak_implementor_SetDisplayUnitListener;
		/// <summary>
		/// Weak link to the implementor the Batch event passes to the BatchListener setter; its
		/// state decides whether a new subscription creates and installs one or reuses the existing
		/// one.
		/// </summary>
		WeakReference weak_implementor___SetBatchListener;
		WeakReference weak_implementor___SetFailureFlushListener;
		/// <summary>
		/// Backs the FeatureFlag event, which installs its implementor through the obsolete
		/// FeatureFlagListener property.
		/// </summary>
		WeakReference weak_implementor___SetFeatureFlagListener;
		/// <summary>
		/// Backs the InAppNotificationButton event and its implementor, installed via the
		/// InAppNotificationButtonListener setter.
		/// </summary>
		WeakReference weak_implementor___SetInAppNotificationButtonListener;
		/// <summary>
		/// Shared by three events, BeforeShow, Dismissed and Show. Whichever of them is subscribed
		/// first stores the implementor here, and the other two reuse it for as long as it stays
		/// alive.
		/// </summary>
		WeakReference weak_implementor___SetInAppNotificationListener;
		/// <summary>
		/// Shared by InboxDidInitialize and InboxMessagesDidUpdate, which both attach to one
		/// ICTInboxListenerImplementor set through InboxListener.
		/// </summary>
		WeakReference weak_implementor___SetInboxListener;
		/// <summary>
		/// Backs the InitEvvaDorID event; its implementor reaches Java through the
		/// OnInitEvvaDorIDListener setter.
		/// </summary>
		WeakReference weak_implementor___SetOnInitEvvaDorIDListener;
		/// <summary>
		/// Shared by Activated, Fetched and Init, whose common implementor is installed through the
		/// obsolete ProductConfigListener property.
		/// </summary>
		WeakReference weak_implementor___SetProductConfigListener;
		/// <summary>
		/// Backs the PushAmp event and the implementor it installs through PushAmpListener.
		/// </summary>
		WeakReference weak_implementor___SetPushAmpListener;
		/// <summary>
		/// Backs the PushNotification event and the implementor it installs through
		/// PushNotificationListener.
		/// </summary>
		WeakReference weak_implementor___SetPushNotificationListener;
		/// <summary>
		/// Shared by SCDomainAvailable and SCDomainUnavailable, which attach to two different
		/// handler fields of one ISCDomainListenerImplementor.
		/// </summary>
		WeakReference weak_implementor___SetSCDomainListener;
#pragma warning restore 0169

		/// <summary>
		/// JNI handle of the Java class com/evvador/android/sdk/CallbackManager, read from the
		/// peer-type entry of _members. It is declared new so that it hides the base class's
		/// class_ref instead of overriding it. The reference belongs to that peer type, so callers
		/// use it without owning it.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the inherited Java.Lang.Object machinery this class's member table. As a result,
		/// lookups made for a CallbackManager instance resolve against
		/// com/evvador/android/sdk/CallbackManager rather than against the base class's Java type.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by the generator")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the same Java class handle as class_ref. Together with ThresholdType, it tells
		/// inherited code which Java class and which managed type this level of the hierarchy
		/// stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer value
		/// tells the base constructor how to treat the incoming reference: take it over, duplicate
		/// it, or leave it alone.
		/// </summary>
		protected CallbackManager (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Single per-class table that ties the Java name com/evvador/android/sdk/CallbackManager
		/// to this managed type. Every __id string in the class is looked up here as the method
		/// name, a dot, then the JNI signature, and the resolved method IDs are cached. A typo in
		/// either half therefore fails only when that member is first invoked, not at load time.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/CallbackManager", typeof (CallbackManager));

		/// <java-name>&lt;init&gt;</java-name>
		[global::Android.Runtime.Register (".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;)V", "")]
		public unsafe CallbackManager (global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config, global::Com.Evvador.Android.Sdk.DeviceInfo deviceInfo)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle at this point means a Java object is already attached to this
			// peer. That is the case when Java created the object and its managed side is now
			// being built, so constructing a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two-slot argument block on the stack, one slot per parameter in the signature:
				// EvvaDorInstanceConfig, then DeviceInfo. It lives only for this call frame, which
				// is all the JNI call needs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null config reaches Java as a null reference. A non-null config is cast to
				// Java.Lang.Object, so any implementation that is not such a subclass throws
				// InvalidCastException here, before any Java code runs.
				__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [1] = new JniArgumentValue ((deviceInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deviceInfo).Handle);
				// Starts creating the Java object for this constructor signature. Passing the
				// runtime type of this lets the runtime choose the Java class that matches a
				// managed subclass, rather than always com/evvador/android/sdk/CallbackManager.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;)V", this.GetType (), __args);
				// Binds the new Java object to this peer before construction is finished. Anything
				// during the rest of construction that maps the Java object back to a managed one
				// therefore finds this instance. TransferLocalRef means the peer takes over the
				// local reference and releases it itself.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature string and argument block as the
				// start call, so the two strings must stay identical. It comes after SetHandle
				// because it operates on the peer bound there.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;)V", this, __args);
			} finally {
				// Keeps both managed wrappers reachable until the JNI calls have returned. Without
				// this they could be collected mid-call, and their handles released, while Java is
				// still using the arguments.
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (deviceInfo);
			}
		}

		/// <summary>
		/// Connector that the Register attribute on the BatchListener getter names by string, so
		/// renaming it breaks that link silently. It wraps n_GetBatchListener on the first request
		/// and returns the cached delegate afterwards. The Func&lt;IntPtr, IntPtr, IntPtr&gt; shape
		/// mirrors the native call: the JNIEnv pointer, this object, and the returned object
		/// handle.
		/// </summary>
		static Delegate GetGetBatchListenerHandler ()
		{
			if (cb_getBatchListener == null)
				cb_getBatchListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBatchListener);
			return cb_getBatchListener;
		}
		/// <summary>
		/// Entry point Java uses when a managed override of BatchListener must answer. It maps
		/// native__this back to its managed peer and reads the virtual property. It then returns a
		/// fresh local reference for Java to own, and a null listener becomes IntPtr.Zero, which
		/// Java sees as null.
		/// </summary>
		static IntPtr n_GetBatchListener (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because native__this belongs to the calling JNI frame and must not be
			// released by the wrapper lookup.
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BatchListener);
		}

		/// <summary>
		/// Connector for setBatchListener. Action&lt;IntPtr, IntPtr, IntPtr&gt; stands for JNIEnv,
		/// this and the one listener argument with no return value, matching the V that ends the
		/// JNI signature.
		/// </summary>
		static Delegate GetSetBatchListener_Lcom_evvador_android_sdk_network_BatchListener_Handler ()
		{
			if (cb_setBatchListener_Lcom_evvador_android_sdk_network_BatchListener_ == null)
				cb_setBatchListener_Lcom_evvador_android_sdk_network_BatchListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBatchListener_Lcom_evvador_android_sdk_network_BatchListener_);
			return cb_setBatchListener_Lcom_evvador_android_sdk_network_BatchListener_;
		}

		/// <summary>
		/// Converts the incoming Java listener into its managed interface view, with a Java null
		/// staying null. It then assigns it through the virtual property, so a managed override
		/// sees exactly what Java passed.
		/// </summary>
		static void n_SetBatchListener_Lcom_evvador_android_sdk_network_BatchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_batchListener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Network.IBatchListener? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.IBatchListener> (native_batchListener, JniHandleOwnership.DoNotTransfer);
			__this.BatchListener = value;
		}
		/// <summary>
		/// Every read and write goes to the Java object. No copy is kept in this class, so whatever
		/// getBatchListener currently returns is what C# sees.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.Network.IBatchListener? BatchListener {
			[global::Android.Runtime.Register ("getBatchListener", "()Lcom/evvador/android/sdk/network/BatchListener;", "GetGetBatchListenerHandler")]
			get {
				// The id is the method name, a dot, then the JNI signature. Here
				// ()Lcom/evvador/android/sdk/network/BatchListener; reads as no parameters and a
				// BatchListener result.
				const string __id = "getBatchListener.()Lcom/evvador/android/sdk/network/BatchListener;";
				// Virtual dispatch, so an override of getBatchListener in a Java subclass is
				// honoured. The null argument block reflects that the method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject take over and release the returned local
				// reference after wrapping it. A Java null comes back as a null listener.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.IBatchListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setBatchListener", "(Lcom/evvador/android/sdk/network/BatchListener;)V", "GetSetBatchListener_Lcom_evvador_android_sdk_network_BatchListener_Handler")]
			set {
				const string __id = "setBatchListener.(Lcom/evvador/android/sdk/network/BatchListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Java receives null when value is null. A non-null value is cast to
					// Java.Lang.Object, so a plain C# class that merely implements IBatchListener
					// throws InvalidCastException instead of being passed on.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// The signature (Lcom/evvador/android/sdk/network/BatchListener;)V reads as
					// one BatchListener parameter and a void result.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until Java has returned, so its handle stays valid for
					// the whole call.
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Only a getter connector exists for this list, because the property below has no setter.
		/// </summary>
		static Delegate GetGetChangeUserCallbackListHandler ()
		{
			if (cb_getChangeUserCallbackList == null)
				cb_getChangeUserCallbackList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChangeUserCallbackList);
			return cb_getChangeUserCallbackList;
		}
		/// <summary>
		/// Converts whatever IList the managed property returns into a local Java list reference,
		/// which the JNI caller then owns.
		/// </summary>
		static IntPtr n_GetChangeUserCallbackList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback>.ToLocalJniHandle (__this.ChangeUserCallbackList);
		}
		/// <summary>
		/// Read-only C# view of a java.util.List. The signature ()Ljava/util/List; carries no
		/// element type, so IChangeUserCallback is the element type assumed when wrapping, not one
		/// that Java enforces.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback?> ChangeUserCallbackList {
			[global::Android.Runtime.Register ("getChangeUserCallbackList", "()Ljava/util/List;", "GetGetChangeUserCallbackListHandler")]
			get {
				const string __id = "getChangeUserCallbackList.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned Java list and takes over its local reference.
				return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Connector for getFailureFlushListener, built once and cached in
		/// cb_getFailureFlushListener.
		/// </summary>
		static Delegate GetGetFailureFlushListenerHandler ()
		{
			if (cb_getFailureFlushListener == null)
				cb_getFailureFlushListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFailureFlushListener);
			return cb_getFailureFlushListener;
		}
		/// <summary>
		/// Same path as n_GetBatchListener: peer lookup, a virtual read of FailureFlushListener,
		/// then a fresh local reference, or IntPtr.Zero for null.
		/// </summary>
		static IntPtr n_GetFailureFlushListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FailureFlushListener);
		}
		static Delegate GetSetFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_Handler ()
		{
			if (cb_setFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_ == null)
				cb_setFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_);
			return cb_setFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_;
		}

		/// <summary>
		/// Maps the Java listener to IFailureFlushListener, with null staying null, and stores it
		/// through the virtual property setter.
		/// </summary>
		static void n_SetFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_failureFlushListener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.IFailureFlushListener? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IFailureFlushListener> (native_failureFlushListener, JniHandleOwnership.DoNotTransfer);
			__this.FailureFlushListener = value;
		}
		/// <summary>
		/// Forwards to getFailureFlushListener and setFailureFlushListener in Java. The
		/// FailureFlush event near the end installs its implementor through this same setter.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.IFailureFlushListener? FailureFlushListener {
			[global::Android.Runtime.Register ("getFailureFlushListener", "()Lcom/evvador/android/sdk/FailureFlushListener;", "GetGetFailureFlushListenerHandler")]
			get {
				const string __id = "getFailureFlushListener.()Lcom/evvador/android/sdk/FailureFlushListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IFailureFlushListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setFailureFlushListener", "(Lcom/evvador/android/sdk/FailureFlushListener;)V", "GetSetFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_Handler")]
			set {
				const string __id = "setFailureFlushListener.(Lcom/evvador/android/sdk/FailureFlushListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener goes to Java as null; a non-null one must be a
					// Java.Lang.Object subclass, or the cast throws.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Obsolete like the property it serves, yet still needed: Java can reach a managed
		/// override of getFeatureFlagListener only through the delegate this connector returns.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetFeatureFlagListenerHandler ()
		{
			if (cb_getFeatureFlagListener == null)
				cb_getFeatureFlagListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFeatureFlagListener);
			return cb_getFeatureFlagListener;
		}

		/// <summary>
		/// Reads the obsolete FeatureFlagListener on the managed peer and returns Java null when no
		/// listener is set.
		/// </summary>
		[global::System.Obsolete]
		static IntPtr
#pragma warning disable CA1416
		n_GetFeatureFlagListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FeatureFlagListener);
		}
#pragma warning restore CA1416

		/// <summary>
		/// Connector for the obsolete setFeatureFlagListener, cached the same way as the
		/// non-obsolete connectors.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSetFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_Handler ()
		{
			if (cb_setFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_ == null)
				cb_setFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_);
			return cb_setFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_;
		}

		/// <summary>
		/// Converts the Java argument to ICTFeatureFlagsListener and assigns it through the
		/// obsolete property, so managed overrides still receive it.
		/// </summary>
		[global::System.Obsolete]
		static void
#pragma warning disable CA1416
		n_SetFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
#pragma warning restore CA1416
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.FeatureFlagListener = value;
		}

		/// <summary>
		/// The Obsolete marker only warns C# callers. The property still forwards to
		/// getFeatureFlagListener and setFeatureFlagListener, and the FeatureFlag event below
		/// writes through this setter.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		public override unsafe global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener? FeatureFlagListener {
			[global::Android.Runtime.Register ("getFeatureFlagListener", "()Lcom/evvador/android/sdk/CTFeatureFlagsListener;", "GetGetFeatureFlagListenerHandler")]
			get {
				const string __id = "getFeatureFlagListener.()Lcom/evvador/android/sdk/CTFeatureFlagsListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setFeatureFlagListener", "(Lcom/evvador/android/sdk/CTFeatureFlagsListener;)V", "GetSetFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_Handler")]
			set {
				const string __id = "setFeatureFlagListener.(Lcom/evvador/android/sdk/CTFeatureFlagsListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Connector for getFetchInAppsCallback. Unlike most listener properties here,
		/// FetchInAppsCallback has no event wrapper, so callers assign an implementation directly.
		/// </summary>
		static Delegate GetGetFetchInAppsCallbackHandler ()
		{
			if (cb_getFetchInAppsCallback == null)
				cb_getFetchInAppsCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFetchInAppsCallback);
			return cb_getFetchInAppsCallback;
		}
		/// <summary>
		/// Returns the managed peer's FetchInAppsCallback to Java as a new local reference, or
		/// IntPtr.Zero when none is set.
		/// </summary>
		static IntPtr n_GetFetchInAppsCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FetchInAppsCallback);
		}
		static Delegate GetSetFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_Handler ()
		{
			if (cb_setFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_ == null)
				cb_setFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_);
			return cb_setFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_;
		}

		/// <summary>
		/// Converts the Java callback to IFetchInAppsCallback and assigns it, passing a Java null
		/// through as null.
		/// </summary>
		static void n_SetFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fetchInAppsCallback)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Inapp.Callbacks.IFetchInAppsCallback? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Callbacks.IFetchInAppsCallback> (native_fetchInAppsCallback, JniHandleOwnership.DoNotTransfer);
			__this.FetchInAppsCallback = value;
		}
		/// <summary>
		/// Plain pass-through to the Java getter and setter. No weak_implementor field or event
		/// refers to it, so only direct assignment changes it.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.Inapp.Callbacks.IFetchInAppsCallback? FetchInAppsCallback {
			[global::Android.Runtime.Register ("getFetchInAppsCallback", "()Lcom/evvador/android/sdk/inapp/callbacks/FetchInAppsCallback;", "GetGetFetchInAppsCallbackHandler")]
			get {
				const string __id = "getFetchInAppsCallback.()Lcom/evvador/android/sdk/inapp/callbacks/FetchInAppsCallback;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Callbacks.IFetchInAppsCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setFetchInAppsCallback", "(Lcom/evvador/android/sdk/inapp/callbacks/FetchInAppsCallback;)V", "GetSetFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_Handler")]
			set {
				const string __id = "setFetchInAppsCallback.(Lcom/evvador/android/sdk/inapp/callbacks/FetchInAppsCallback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent as a Java null; a non-null callback must derive from
					// Java.Lang.Object for the cast to succeed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Connector for getFetchVariablesCallback; like FetchInAppsCallback, this callback has no
		/// event wrapper.
		/// </summary>
		static Delegate GetGetFetchVariablesCallbackHandler ()
		{
			if (cb_getFetchVariablesCallback == null)
				cb_getFetchVariablesCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFetchVariablesCallback);
			return cb_getFetchVariablesCallback;
		}
		/// <summary>
		/// Answers a Java read of FetchVariablesCallback with a new local reference, or IntPtr.Zero
		/// for none.
		/// </summary>
		static IntPtr n_GetFetchVariablesCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FetchVariablesCallback);
		}
		static Delegate GetSetFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_Handler ()
		{
			if (cb_setFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_ == null)
				cb_setFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_);
			return cb_setFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_;
		}

		/// <summary>
		/// Wraps the Java argument as IFetchVariablesCallback and stores it through the virtual
		/// property.
		/// </summary>
		static void n_SetFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fetchVariablesCallback)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Variables.Callbacks.IFetchVariablesCallback? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Variables.Callbacks.IFetchVariablesCallback> (native_fetchVariablesCallback, JniHandleOwnership.DoNotTransfer);
			__this.FetchVariablesCallback = value;
		}
		/// <summary>
		/// Direct pass-through to the Java accessors; the value lives only on the Java side, and
		/// there is no event or cached copy here.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.Variables.Callbacks.IFetchVariablesCallback? FetchVariablesCallback {
			[global::Android.Runtime.Register ("getFetchVariablesCallback", "()Lcom/evvador/android/sdk/variables/callbacks/FetchVariablesCallback;", "GetGetFetchVariablesCallbackHandler")]
			get {
				const string __id = "getFetchVariablesCallback.()Lcom/evvador/android/sdk/variables/callbacks/FetchVariablesCallback;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Variables.Callbacks.IFetchVariablesCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setFetchVariablesCallback", "(Lcom/evvador/android/sdk/variables/callbacks/FetchVariablesCallback;)V", "GetSetFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_Handler")]
			set {
				const string __id = "setFetchVariablesCallback.(Lcom/evvador/android/sdk/variables/callbacks/FetchVariablesCallback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null callback reaches Java as null; non-null values must be
					// Java.Lang.Object subclasses.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Connector for getGeofenceCallback, the third listener property without an event wrapper.
		/// </summary>
		static Delegate GetGetGeofenceCallbackHandler ()
		{
			if (cb_getGeofenceCallback == null)
				cb_getGeofenceCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeofenceCallback);
			return cb_getGeofenceCallback;
		}
		/// <summary>
		/// Returns the managed peer's GeofenceCallback to Java, converting null to IntPtr.Zero.
		/// </summary>
		static IntPtr n_GetGeofenceCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GeofenceCallback);
		}
		static Delegate GetSetGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_Handler ()
		{
			if (cb_setGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_ == null)
				cb_setGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_);
			return cb_setGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_;
		}

		/// <summary>
		/// Converts the incoming Java reference to IGeofenceCallback, without owning it, and
		/// assigns it.
		/// </summary>
		static void n_SetGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_geofenceCallback)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.IGeofenceCallback? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IGeofenceCallback> (native_geofenceCallback, JniHandleOwnership.DoNotTransfer);
			__this.GeofenceCallback = value;
		}
		/// <summary>
		/// Each access crosses into Java; set it to null to hand Java a null callback.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.IGeofenceCallback? GeofenceCallback {
			[global::Android.Runtime.Register ("getGeofenceCallback", "()Lcom/evvador/android/sdk/GeofenceCallback;", "GetGetGeofenceCallbackHandler")]
			get {
				const string __id = "getGeofenceCallback.()Lcom/evvador/android/sdk/GeofenceCallback;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IGeofenceCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setGeofenceCallback", "(Lcom/evvador/android/sdk/GeofenceCallback;)V", "GetSetGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_Handler")]
			set {
				const string __id = "setGeofenceCallback.(Lcom/evvador/android/sdk/GeofenceCallback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null stays null on the Java side; any other value must be backed by a
					// Java.Lang.Object.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Connector for getInAppNotificationButtonListener, cached after its first creation.
		/// </summary>
		static Delegate GetGetInAppNotificationButtonListenerHandler ()
		{
			if (cb_getInAppNotificationButtonListener == null)
				cb_getInAppNotificationButtonListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInAppNotificationButtonListener);
			return cb_getInAppNotificationButtonListener;
		}
		/// <summary>
		/// Returns InAppNotificationButtonListener from the managed peer as a new local reference,
		/// or Java null.
		/// </summary>
		static IntPtr n_GetInAppNotificationButtonListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InAppNotificationButtonListener);
		}
		static Delegate GetSetInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_Handler ()
		{
			if (cb_setInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_ == null)
				cb_setInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_);
			return cb_setInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_;
		}

		/// <summary>
		/// Wraps the Java listener as IInAppNotificationButtonListener and assigns it through the
		/// virtual setter.
		/// </summary>
		static void n_SetInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppNotificationButtonListener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener> (native_inAppNotificationButtonListener, JniHandleOwnership.DoNotTransfer);
			__this.InAppNotificationButtonListener = value;
		}
		/// <summary>
		/// The InAppNotificationButton event installs its implementor through this same setter, so
		/// direct assignments and that event go through one Java method.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener? InAppNotificationButtonListener {
			[global::Android.Runtime.Register ("getInAppNotificationButtonListener", "()Lcom/evvador/android/sdk/InAppNotificationButtonListener;", "GetGetInAppNotificationButtonListenerHandler")]
			get {
				const string __id = "getInAppNotificationButtonListener.()Lcom/evvador/android/sdk/InAppNotificationButtonListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setInAppNotificationButtonListener", "(Lcom/evvador/android/sdk/InAppNotificationButtonListener;)V", "GetSetInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_Handler")]
			set {
				const string __id = "setInAppNotificationButtonListener.(Lcom/evvador/android/sdk/InAppNotificationButtonListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener goes to Java as null; non-null ones must derive from
					// Java.Lang.Object.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Connector for getInAppNotificationListener, the getter of the listener shared by three
		/// events.
		/// </summary>
		static Delegate GetGetInAppNotificationListenerHandler ()
		{
			if (cb_getInAppNotificationListener == null)
				cb_getInAppNotificationListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInAppNotificationListener);
			return cb_getInAppNotificationListener;
		}
		/// <summary>
		/// Returns InAppNotificationListener to Java, or IntPtr.Zero when no listener is set.
		/// </summary>
		static IntPtr n_GetInAppNotificationListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InAppNotificationListener);
		}
		static Delegate GetSetInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_Handler ()
		{
			if (cb_setInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_ == null)
				cb_setInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_);
			return cb_setInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_;
		}

		/// <summary>
		/// Converts the Java listener to IInAppNotificationListener and assigns it through the
		/// virtual property.
		/// </summary>
		static void n_SetInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppNotificationListener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.IInAppNotificationListener? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IInAppNotificationListener> (native_inAppNotificationListener, JniHandleOwnership.DoNotTransfer);
			__this.InAppNotificationListener = value;
		}
		/// <summary>
		/// BeforeShow, Dismissed and Show all install one shared implementor through this setter,
		/// each attaching its own handler field to that implementor.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.IInAppNotificationListener? InAppNotificationListener {
			[global::Android.Runtime.Register ("getInAppNotificationListener", "()Lcom/evvador/android/sdk/InAppNotificationListener;", "GetGetInAppNotificationListenerHandler")]
			get {
				const string __id = "getInAppNotificationListener.()Lcom/evvador/android/sdk/InAppNotificationListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IInAppNotificationListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setInAppNotificationListener", "(Lcom/evvador/android/sdk/InAppNotificationListener;)V", "GetSetInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_Handler")]
			set {
				const string __id = "setInAppNotificationListener.(Lcom/evvador/android/sdk/InAppNotificationListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null goes to Java as null; non-null values must derive from
					// Java.Lang.Object.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Connector for getInboxListener, the getter of the listener behind both inbox events.
		/// </summary>
		static Delegate GetGetInboxListenerHandler ()
		{
			if (cb_getInboxListener == null)
				cb_getInboxListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInboxListener);
			return cb_getInboxListener;
		}
		/// <summary>
		/// Returns InboxListener as a new local reference, or IntPtr.Zero when it is null.
		/// </summary>
		static IntPtr n_GetInboxListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InboxListener);
		}
		static Delegate GetSetInboxListener_Lcom_evvador_android_sdk_CTInboxListener_Handler ()
		{
			if (cb_setInboxListener_Lcom_evvador_android_sdk_CTInboxListener_ == null)
				cb_setInboxListener_Lcom_evvador_android_sdk_CTInboxListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInboxListener_Lcom_evvador_android_sdk_CTInboxListener_);
			return cb_setInboxListener_Lcom_evvador_android_sdk_CTInboxListener_;
		}

		/// <summary>
		/// Wraps the Java listener as ICTInboxListener and assigns it; a Java null is assigned as
		/// null.
		/// </summary>
		static void n_SetInboxListener_Lcom_evvador_android_sdk_CTInboxListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inboxListener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.ICTInboxListener? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ICTInboxListener> (native_inboxListener, JniHandleOwnership.DoNotTransfer);
			__this.InboxListener = value;
		}
		/// <summary>
		/// InboxDidInitialize and InboxMessagesDidUpdate share one implementor that is installed
		/// through this setter.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.ICTInboxListener? InboxListener {
			[global::Android.Runtime.Register ("getInboxListener", "()Lcom/evvador/android/sdk/CTInboxListener;", "GetGetInboxListenerHandler")]
			get {
				const string __id = "getInboxListener.()Lcom/evvador/android/sdk/CTInboxListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ICTInboxListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setInboxListener", "(Lcom/evvador/android/sdk/CTInboxListener;)V", "GetSetInboxListener_Lcom_evvador_android_sdk_CTInboxListener_Handler")]
			set {
				const string __id = "setInboxListener.(Lcom/evvador/android/sdk/CTInboxListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is forwarded to Java as null; a non-null listener must be a
					// Java.Lang.Object subclass.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Connector for getOnInitEvvaDorIDListener, cached in its cb_ field after the first
		/// request.
		/// </summary>
		static Delegate GetGetOnInitEvvaDorIDListenerHandler ()
		{
			if (cb_getOnInitEvvaDorIDListener == null)
				cb_getOnInitEvvaDorIDListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnInitEvvaDorIDListener);
			return cb_getOnInitEvvaDorIDListener;
		}
		/// <summary>
		/// Returns OnInitEvvaDorIDListener from the managed peer to Java, with null becoming
		/// IntPtr.Zero.
		/// </summary>
		static IntPtr n_GetOnInitEvvaDorIDListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.OnInitEvvaDorIDListener);
		}
		static Delegate GetSetOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_Handler ()
		{
			if (cb_setOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_ == null)
				cb_setOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_);
			return cb_setOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_;
		}

		/// <summary>
		/// Converts the Java argument to IOnInitEvvaDorIDListener without owning its reference,
		/// then assigns it.
		/// </summary>
		static void n_SetOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onInitEvvaDorIDListener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener> (native_onInitEvvaDorIDListener, JniHandleOwnership.DoNotTransfer);
			__this.OnInitEvvaDorIDListener = value;
		}
		/// <summary>
		/// Setting this replaces the listener installed by the InitEvvaDorID event.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener? OnInitEvvaDorIDListener {
			[global::Android.Runtime.Register ("getOnInitEvvaDorIDListener", "()Lcom/evvador/android/sdk/interfaces/OnInitEvvaDorIDListener;", "GetGetOnInitEvvaDorIDListenerHandler")]
			get {
				const string __id = "getOnInitEvvaDorIDListener.()Lcom/evvador/android/sdk/interfaces/OnInitEvvaDorIDListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef: the wrapper takes over the local reference returned by Java,
				// and a Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setOnInitEvvaDorIDListener", "(Lcom/evvador/android/sdk/interfaces/OnInitEvvaDorIDListener;)V", "GetSetOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_Handler")]
			set {
				const string __id = "setOnInitEvvaDorIDListener.(Lcom/evvador/android/sdk/interfaces/OnInitEvvaDorIDListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener reaches Java as null; a non-null one must derive from
					// Java.Lang.Object or the cast throws.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Obsolete, but still the only route by which Java reaches a managed override of
		/// getProductConfigListener.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetProductConfigListenerHandler ()
		{
			if (cb_getProductConfigListener == null)
				cb_getProductConfigListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductConfigListener);
			return cb_getProductConfigListener;
		}

		/// <summary>
		/// Reads the obsolete ProductConfigListener on the managed peer and returns a local
		/// reference, or Java null.
		/// </summary>
		[global::System.Obsolete]
		static IntPtr
#pragma warning disable CA1416
		n_GetProductConfigListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ProductConfigListener);
		}
#pragma warning restore CA1416

		/// <summary>
		/// Connector for the obsolete setProductConfigListener, cached like the others.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSetProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_Handler ()
		{
			if (cb_setProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_ == null)
				cb_setProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_);
			return cb_setProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_;
		}

		/// <summary>
		/// Converts the Java listener to ICTProductConfigListener and assigns it through the
		/// obsolete property.
		/// </summary>
		[global::System.Obsolete]
		static void
#pragma warning disable CA1416
		n_SetProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_productConfigListener)
#pragma warning restore CA1416
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener> (native_productConfigListener, JniHandleOwnership.DoNotTransfer);
			__this.ProductConfigListener = value;
		}

		/// <summary>
		/// Obsolete for C# callers but fully wired: the Activated, Fetched and Init events below
		/// all install their shared implementor through this setter.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		public override unsafe global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener? ProductConfigListener {
			[global::Android.Runtime.Register ("getProductConfigListener", "()Lcom/evvador/android/sdk/product_config/CTProductConfigListener;", "GetGetProductConfigListenerHandler")]
			get {
				const string __id = "getProductConfigListener.()Lcom/evvador/android/sdk/product_config/CTProductConfigListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setProductConfigListener", "(Lcom/evvador/android/sdk/product_config/CTProductConfigListener;)V", "GetSetProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_Handler")]
			set {
				const string __id = "setProductConfigListener.(Lcom/evvador/android/sdk/product_config/CTProductConfigListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent as a Java null; non-null listeners must be Java.Lang.Object
					// subclasses.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Connector for getPushAmpListener, created once and reused.
		/// </summary>
		static Delegate GetGetPushAmpListenerHandler ()
		{
			if (cb_getPushAmpListener == null)
				cb_getPushAmpListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPushAmpListener);
			return cb_getPushAmpListener;
		}
		/// <summary>
		/// Returns PushAmpListener to Java as a new local reference, or IntPtr.Zero for none.
		/// </summary>
		static IntPtr n_GetPushAmpListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PushAmpListener);
		}
		static Delegate GetSetPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_Handler ()
		{
			if (cb_setPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_ == null)
				cb_setPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_);
			return cb_setPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_;
		}

		/// <summary>
		/// Wraps the Java listener as ICTPushAmpListener and stores it through the virtual setter.
		/// </summary>
		static void n_SetPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushAmpListener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener> (native_pushAmpListener, JniHandleOwnership.DoNotTransfer);
			__this.PushAmpListener = value;
		}
		/// <summary>
		/// The PushAmp event installs its implementor through this setter, so both paths reach the
		/// same Java method.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener? PushAmpListener {
			[global::Android.Runtime.Register ("getPushAmpListener", "()Lcom/evvador/android/sdk/pushnotification/amp/CTPushAmpListener;", "GetGetPushAmpListenerHandler")]
			get {
				const string __id = "getPushAmpListener.()Lcom/evvador/android/sdk/pushnotification/amp/CTPushAmpListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setPushAmpListener", "(Lcom/evvador/android/sdk/pushnotification/amp/CTPushAmpListener;)V", "GetSetPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_Handler")]
			set {
				const string __id = "setPushAmpListener.(Lcom/evvador/android/sdk/pushnotification/amp/CTPushAmpListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null stays null for Java; non-null values must derive from Java.Lang.Object.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Connector for getPushNotificationListener, cached in its static field.
		/// </summary>
		static Delegate GetGetPushNotificationListenerHandler ()
		{
			if (cb_getPushNotificationListener == null)
				cb_getPushNotificationListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPushNotificationListener);
			return cb_getPushNotificationListener;
		}
		/// <summary>
		/// Returns PushNotificationListener from the managed peer, with null becoming IntPtr.Zero.
		/// </summary>
		static IntPtr n_GetPushNotificationListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PushNotificationListener);
		}
		static Delegate GetSetPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_Handler ()
		{
			if (cb_setPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_ == null)
				cb_setPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_);
			return cb_setPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_;
		}

		/// <summary>
		/// Converts the Java listener to ICTPushNotificationListener and assigns it; a Java null
		/// stays null.
		/// </summary>
		static void n_SetPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushNotificationListener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener> (native_pushNotificationListener, JniHandleOwnership.DoNotTransfer);
			__this.PushNotificationListener = value;
		}
		/// <summary>
		/// The PushNotification event uses this setter both to install its implementor and to clear
		/// it with null.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener? PushNotificationListener {
			[global::Android.Runtime.Register ("getPushNotificationListener", "()Lcom/evvador/android/sdk/pushnotification/CTPushNotificationListener;", "GetGetPushNotificationListenerHandler")]
			get {
				const string __id = "getPushNotificationListener.()Lcom/evvador/android/sdk/pushnotification/CTPushNotificationListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setPushNotificationListener", "(Lcom/evvador/android/sdk/pushnotification/CTPushNotificationListener;)V", "GetSetPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_Handler")]
			set {
				const string __id = "setPushNotificationListener.(Lcom/evvador/android/sdk/pushnotification/CTPushNotificationListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener goes to Java as null; non-null ones must be backed by
					// Java.Lang.Object.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Connector for the second getter-only list; there is no setter connector for it.
		/// </summary>
		static Delegate GetGetPushPermissionResponseListenerListHandler ()
		{
			if (cb_getPushPermissionResponseListenerList == null)
				cb_getPushPermissionResponseListenerList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPushPermissionResponseListenerList);
			return cb_getPushPermissionResponseListenerList;
		}
		/// <summary>
		/// Converts the managed PushPermissionResponseListenerList into a local Java list reference
		/// for the caller.
		/// </summary>
		static IntPtr n_GetPushPermissionResponseListenerList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener>.ToLocalJniHandle (__this.PushPermissionResponseListenerList);
		}
		/// <summary>
		/// Read-only C# view of a java.util.List whose element type,
		/// IPushPermissionResponseListener, is assumed here because the JNI signature carries none.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener?> PushPermissionResponseListenerList {
			[global::Android.Runtime.Register ("getPushPermissionResponseListenerList", "()Ljava/util/List;", "GetGetPushPermissionResponseListenerListHandler")]
			get {
				const string __id = "getPushPermissionResponseListenerList.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java list and takes over its local reference.
				return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Connector for getSCDomainListener, cached after the first request.
		/// </summary>
		static Delegate GetGetSCDomainListenerHandler ()
		{
			if (cb_getSCDomainListener == null)
				cb_getSCDomainListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSCDomainListener);
			return cb_getSCDomainListener;
		}
		/// <summary>
		/// Returns SCDomainListener to Java as a new local reference, or IntPtr.Zero when none is
		/// set.
		/// </summary>
		static IntPtr n_GetSCDomainListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SCDomainListener);
		}
		static Delegate GetSetSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_Handler ()
		{
			if (cb_setSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_ == null)
				cb_setSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_);
			return cb_setSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_;
		}

		/// <summary>
		/// Wraps the Java listener as ISCDomainListener and assigns it through the virtual setter.
		/// </summary>
		static void n_SetSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scDomainListener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener? value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener> (native_scDomainListener, JniHandleOwnership.DoNotTransfer);
			__this.SCDomainListener = value;
		}
		/// <summary>
		/// SCDomainAvailable and SCDomainUnavailable share one implementor that is installed
		/// through this setter.
		/// </summary>
		public override unsafe global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener? SCDomainListener {
			[global::Android.Runtime.Register ("getSCDomainListener", "()Lcom/evvador/android/sdk/interfaces/SCDomainListener;", "GetGetSCDomainListenerHandler")]
			get {
				const string __id = "getSCDomainListener.()Lcom/evvador/android/sdk/interfaces/SCDomainListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSCDomainListener", "(Lcom/evvador/android/sdk/interfaces/SCDomainListener;)V", "GetSetSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_Handler")]
			set {
				const string __id = "setSCDomainListener.(Lcom/evvador/android/sdk/interfaces/SCDomainListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is passed to Java as null; a non-null listener must derive from
					// Java.Lang.Object.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Action&lt;IntPtr, IntPtr&gt; has no argument slot because the Java method takes no
		/// parameters and returns void, as its ()V signature says.
		/// </summary>
		static Delegate Get_notifyInboxMessagesDidUpdateHandler ()
		{
			if (cb__notifyInboxMessagesDidUpdate == null)
				cb__notifyInboxMessagesDidUpdate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n__notifyInboxMessagesDidUpdate);
			return cb__notifyInboxMessagesDidUpdate;
		}

		/// <summary>
		/// Looks up the managed peer and runs its _notifyInboxMessagesDidUpdate, so a managed
		/// override handles the Java call.
		/// </summary>
		static void n__notifyInboxMessagesDidUpdate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this._notifyInboxMessagesDidUpdate ();
		}
		/// <summary>
		/// Invokes the Java method virtually with a null argument block, since the ()V signature
		/// declares no parameters.
		/// </summary>
		[global::Android.Runtime.Register ("_notifyInboxMessagesDidUpdate", "()V", "Get_notifyInboxMessagesDidUpdateHandler")]
		public override unsafe void _notifyInboxMessagesDidUpdate ()
		{
			const string __id = "_notifyInboxMessagesDidUpdate.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		/// <summary>
		/// Connector for addChangeUserCallback, whose delegate takes JNIEnv, this and the callback
		/// handle.
		/// </summary>
		static Delegate GetAddChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_Handler ()
		{
			if (cb_addChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ == null)
				cb_addChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_);
			return cb_addChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_;
		}

		/// <summary>
		/// The ! after GetObject only silences the nullable warning. If Java passes null, callback
		/// is null, and this class's override forwards it as IntPtr.Zero.
		/// </summary>
		static void n_AddChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback callback = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.AddChangeUserCallback (callback);
		}
		/// <summary>
		/// Hands the callback to Java's addChangeUserCallback. A callback that is not a
		/// Java.Lang.Object subclass fails the cast with InvalidCastException before any JNI call
		/// is made.
		/// </summary>
		[global::Android.Runtime.Register ("addChangeUserCallback", "(Lcom/evvador/android/sdk/login/ChangeUserCallback;)V", "GetAddChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_Handler")]
		public override unsafe void AddChangeUserCallback (global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback? callback)
		{
			const string __id = "addChangeUserCallback.(Lcom/evvador/android/sdk/login/ChangeUserCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback reachable until Java has returned, so its handle stays valid
				// during the call.
				global::System.GC.KeepAlive (callback);
			}
		}
		/// <summary>
		/// Connector for notifyDisplayUnitsLoaded; its single argument is a list, not a listener.
		/// </summary>
		static Delegate GetNotifyDisplayUnitsLoaded_Ljava_util_ArrayList_Handler ()
		{
			if (cb_notifyDisplayUnitsLoaded_Ljava_util_ArrayList_ == null)
				cb_notifyDisplayUnitsLoaded_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_NotifyDisplayUnitsLoaded_Ljava_util_ArrayList_);
			return cb_notifyDisplayUnitsLoaded_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Wraps Java's ArrayList as a managed IList without taking over its reference, which stays
		/// owned by the calling frame. A Java null gives a null list.
		/// </summary>
		static void n_NotifyDisplayUnitsLoaded_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_displayUnits)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Displayunits.Model.EvvaDorDisplayUnit?>? displayUnits = global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Displayunits.Model.EvvaDorDisplayUnit>.FromJniHandle (native_displayUnits, JniHandleOwnership.DoNotTransfer);
			__this.NotifyDisplayUnitsLoaded (displayUnits);
		}
		/// <summary>
		/// The Java parameter type is java.util.ArrayList, as the signature
		/// (Ljava/util/ArrayList;)V shows, so the managed list is converted into a Java list before
		/// the call.
		/// </summary>
		[global::Android.Runtime.Register ("notifyDisplayUnitsLoaded", "(Ljava/util/ArrayList;)V", "GetNotifyDisplayUnitsLoaded_Ljava_util_ArrayList_Handler")]
		public override unsafe void NotifyDisplayUnitsLoaded (global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Displayunits.Model.EvvaDorDisplayUnit?>? displayUnits)
		{
			const string __id = "notifyDisplayUnitsLoaded.(Ljava/util/ArrayList;)V";
			// Produces a new local Java reference that this method owns. Unlike the listener
			// arguments elsewhere, it is not a handle borrowed from a peer, so it must be deleted
			// after the call.
			IntPtr native_displayUnits = global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Displayunits.Model.EvvaDorDisplayUnit>.ToLocalJniHandle (displayUnits);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_displayUnits);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes that local reference even if the Java call throws. Leaving it would hold
				// an entry in the JNI local reference table until the thread returns to Java.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_displayUnits);
				// Keeps displayUnits reachable until Java has returned from the call.
				global::System.GC.KeepAlive (displayUnits);
			}
		}
		/// <summary>
		/// Connector for notifyUserProfileInitialized, whose single argument is a Java string.
		/// </summary>
		static Delegate GetNotifyUserProfileInitialized_Ljava_lang_String_Handler ()
		{
			if (cb_notifyUserProfileInitialized_Ljava_lang_String_ == null)
				cb_notifyUserProfileInitialized_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_NotifyUserProfileInitialized_Ljava_lang_String_);
			return cb_notifyUserProfileInitialized_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString copies the Java string into a managed string. DoNotTransfer leaves the
		/// caller's reference alone, and a Java null becomes null.
		/// </summary>
		static void n_NotifyUserProfileInitialized_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceID)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? deviceID = global::Android.Runtime.JNIEnv.GetString (native_deviceID, JniHandleOwnership.DoNotTransfer);
			__this.NotifyUserProfileInitialized (deviceID);
		}
		[global::Android.Runtime.Register ("notifyUserProfileInitialized", "(Ljava/lang/String;)V", "GetNotifyUserProfileInitialized_Ljava_lang_String_Handler")]
		public override unsafe void NotifyUserProfileInitialized (string? deviceID)
		{
			const string __id = "notifyUserProfileInitialized.(Ljava/lang/String;)V";
			// NewString creates a local Java string owned by this method; a null deviceID yields
			// IntPtr.Zero, so Java receives null.
			IntPtr native_deviceID = global::Android.Runtime.JNIEnv.NewString (deviceID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_deviceID);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local string reference whether or not the call succeeded. No KeepAlive
				// is needed because a managed string has no Java peer tied to its lifetime.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_deviceID);
			}
		}
		/// <summary>
		/// Connector for registerPushPermissionResponseListener, cached in its static field.
		/// </summary>
		static Delegate GetRegisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_Handler ()
		{
			if (cb_registerPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ == null)
				cb_registerPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_);
			return cb_registerPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_;
		}

		/// <summary>
		/// Converts the Java listener, with null allowed, and passes it to the managed
		/// RegisterPushPermissionResponseListener.
		/// </summary>
		static void n_RegisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushPermissionResponseListener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener? pushPermissionResponseListener = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener> (native_pushPermissionResponseListener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterPushPermissionResponseListener (pushPermissionResponseListener);
		}
		/// <summary>
		/// Passes the listener to Java's registerPushPermissionResponseListener; null is forwarded
		/// as a Java null rather than rejected here.
		/// </summary>
		[global::Android.Runtime.Register ("registerPushPermissionResponseListener", "(Lcom/evvador/android/sdk/PushPermissionResponseListener;)V", "GetRegisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_Handler")]
		public override unsafe void RegisterPushPermissionResponseListener (global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener? pushPermissionResponseListener)
		{
			const string __id = "registerPushPermissionResponseListener.(Lcom/evvador/android/sdk/PushPermissionResponseListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((pushPermissionResponseListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushPermissionResponseListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper reachable until the Java call completes.
				global::System.GC.KeepAlive (pushPermissionResponseListener);
			}
		}
		/// <summary>
		/// Connector for removeChangeUserCallback, built on first request and then reused.
		/// </summary>
		static Delegate GetRemoveChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_Handler ()
		{
			if (cb_removeChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ == null)
				cb_removeChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_);
			return cb_removeChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_;
		}

		/// <summary>
		/// As in the add connector, the ! does not stop a null: a Java null arrives as null and is
		/// forwarded unchanged.
		/// </summary>
		static void n_RemoveChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback callback = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveChangeUserCallback (callback);
		}
		/// <summary>
		/// Mirrors AddChangeUserCallback: the same argument conversion, cast rule and keep-alive,
		/// differing only in the Java method it calls.
		/// </summary>
		[global::Android.Runtime.Register ("removeChangeUserCallback", "(Lcom/evvador/android/sdk/login/ChangeUserCallback;)V", "GetRemoveChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_Handler")]
		public override unsafe void RemoveChangeUserCallback (global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback? callback)
		{
			const string __id = "removeChangeUserCallback.(Lcom/evvador/android/sdk/login/ChangeUserCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}
		/// <summary>
		/// Connector for setDisplayUnitListener; this listener has a setter method but no getter.
		/// </summary>
		static Delegate GetSetDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_Handler ()
		{
			if (cb_setDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_ == null)
				cb_setDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_);
			return cb_setDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_;
		}

		/// <summary>
		/// Converts the Java argument to IDisplayUnitListener and calls the virtual
		/// SetDisplayUnitListener on the peer.
		/// </summary>
		static void n_SetDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListener? listener = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetDisplayUnitListener (listener);
		}
		/// <summary>
		/// C# cannot read this listener back, because no getter exists. The DisplayUnit event
		/// therefore keeps track of its own implementor through
		/// weak_implementor_SetDisplayUnitListener.
		/// </summary>
		[global::Android.Runtime.Register ("setDisplayUnitListener", "(Lcom/evvador/android/sdk/displayunits/DisplayUnitListener;)V", "GetSetDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_Handler")]
		public override unsafe void SetDisplayUnitListener (global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListener? listener)
		{
			const string __id = "setDisplayUnitListener.(Lcom/evvador/android/sdk/displayunits/DisplayUnitListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}
		/// <summary>
		/// Connector for unregisterPushPermissionResponseListener, cached in its cb_ field.
		/// </summary>
		static Delegate GetUnregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_Handler ()
		{
			if (cb_unregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ == null)
				cb_unregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_);
			return cb_unregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_;
		}

		/// <summary>
		/// Converts the Java listener, with null allowed, and calls the managed
		/// UnregisterPushPermissionResponseListener.
		/// </summary>
		static void n_UnregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushPermissionResponseListener)
		{
			global::Com.Evvador.Android.Sdk.CallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener? pushPermissionResponseListener = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener> (native_pushPermissionResponseListener, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterPushPermissionResponseListener (pushPermissionResponseListener);
		}
		/// <summary>
		/// Counterpart of RegisterPushPermissionResponseListener, with the same argument
		/// conversion. A null listener is passed to Java as null.
		/// </summary>
		[global::Android.Runtime.Register ("unregisterPushPermissionResponseListener", "(Lcom/evvador/android/sdk/PushPermissionResponseListener;)V", "GetUnregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_Handler")]
		public override unsafe void UnregisterPushPermissionResponseListener (global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener? pushPermissionResponseListener)
		{
			const string __id = "unregisterPushPermissionResponseListener.(Lcom/evvador/android/sdk/PushPermissionResponseListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((pushPermissionResponseListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushPermissionResponseListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (pushPermissionResponseListener);
			}
		}

		/// <summary>
		/// The first subscriber creates an IDisplayUnitListenerImplementor, installs it with
		/// SetDisplayUnitListener and records it weakly. Later subscribers add to that same
		/// implementor while it is alive, so one Java listener serves any number of C# handlers.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.Displayunits.DisplayUnitEventArgs> DisplayUnit {
			add {
				// The weak field is passed by ref so that AddEventHandler can replace a missing or
				// collected implementor and store the new one in place.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListener, global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor>(
						ref weak_implementor_SetDisplayUnitListener,
						__CreateIDisplayUnitListenerImplementor,
						SetDisplayUnitListener,
						__h => __h.Handler += value);
			}
			// Removes value from the implementor's Handler. When __IsEmpty then reports no
			// handlers left, the Java slot is cleared by passing null to SetDisplayUnitListener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListener, global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor>(
						ref weak_implementor_SetDisplayUnitListener,
						global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor.__IsEmpty,
						(v) => SetDisplayUnitListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory passed to AddEventHandler, which calls it only when no live implementor is
		/// stored; the implementor is constructed with this manager.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor __CreateIDisplayUnitListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor (this);
		}

		/// <summary>
		/// Same add and remove scheme as DisplayUnit, but the implementor reaches Java through the
		/// BatchListener property setter, and so through setBatchListener.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.Network.BatchEventArgs> Batch {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Network.IBatchListener, global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor>(
						ref weak_implementor___SetBatchListener,
						__CreateIBatchListenerImplementor,
						(__v) => BatchListener = __v,
						__h => __h.Handler += value);
			}
			// Once __IsEmpty reports the implementor empty, the Java slot is cleared by assigning
			// null to BatchListener; the lambda ignores its argument.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Network.IBatchListener, global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor>(
						ref weak_implementor___SetBatchListener,
						global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor.__IsEmpty,
						(__v) => BatchListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the Batch event's implementor, bound to this manager.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor __CreateIBatchListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor (this);
		}

		/// <summary>
		/// Installs its implementor through FailureFlushListener, attaching value to the
		/// implementor's Handler.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.FailureFlushEventArgs> FailureFlush {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.IFailureFlushListener, global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor>(
						ref weak_implementor___SetFailureFlushListener,
						__CreateIFailureFlushListenerImplementor,
						(__v) => FailureFlushListener = __v,
						__h => __h.Handler += value);
			}
			// Clears FailureFlushListener by assigning null once the implementor has no handlers
			// left, as judged by __IsEmpty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.IFailureFlushListener, global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor>(
						ref weak_implementor___SetFailureFlushListener,
						global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor.__IsEmpty,
						(__v) => FailureFlushListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the FailureFlush event's implementor for this manager.
		/// </summary>
		global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor __CreateIFailureFlushListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor (this);
		}

		/// <summary>
		/// Plain EventHandler with no event-args type. It uses the obsolete FeatureFlagListener
		/// property both to install its implementor and to clear it.
		/// </summary>
		public event global::System.EventHandler FeatureFlag {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener, global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor>(
						ref weak_implementor___SetFeatureFlagListener,
						__CreateICTFeatureFlagsListenerImplementor,
						(__v) => FeatureFlagListener = __v,
						__h => __h.Handler += value);
			}
			// Resets FeatureFlagListener to null when __IsEmpty says the implementor has no
			// handlers left.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener, global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor>(
						ref weak_implementor___SetFeatureFlagListener,
						global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor.__IsEmpty,
						(__v) => FeatureFlagListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the implementor for the FeatureFlag event.
		/// </summary>
		global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor __CreateICTFeatureFlagsListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor (this);
		}

		/// <summary>
		/// Installs its implementor through InAppNotificationButtonListener and attaches value to
		/// the implementor's Handler.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.InAppNotificationButtonEventArgs> InAppNotificationButton {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener, global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor>(
						ref weak_implementor___SetInAppNotificationButtonListener,
						__CreateIInAppNotificationButtonListenerImplementor,
						(__v) => InAppNotificationButtonListener = __v,
						__h => __h.Handler += value);
			}
			// Clears InAppNotificationButtonListener once __IsEmpty reports the implementor empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener, global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor>(
						ref weak_implementor___SetInAppNotificationButtonListener,
						global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor.__IsEmpty,
						(__v) => InAppNotificationButtonListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the InAppNotificationButton event's implementor for this manager.
		/// </summary>
		global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor __CreateIInAppNotificationButtonListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor (this);
		}

		/// <summary>
		/// First of three events sharing weak_implementor___SetInAppNotificationListener. Whichever
		/// of BeforeShow, Dismissed or Show is subscribed first creates and installs the
		/// implementor. The others then only attach to its BeforeShowHandler, OnDismissedHandler or
		/// OnShowHandler field.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.BeforeShowEventArgs> BeforeShow {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
						ref weak_implementor___SetInAppNotificationListener,
						__CreateIInAppNotificationListenerImplementor,
						(__v) => InAppNotificationListener = __v,
						__h => __h.BeforeShowHandler += value);
			}
			// Whether InAppNotificationListener is reset to null here is decided by __IsEmpty on
			// the shared implementor, which the Dismissed and Show removals consult as well.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
						ref weak_implementor___SetInAppNotificationListener,
						global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor.__IsEmpty,
						(__v) => InAppNotificationListener = null,
						__h => __h.BeforeShowHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnDismissedHandler on the shared implementor. If BeforeShow or Show already
		/// installed a live implementor, the setter is not called again.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.DismissedEventArgs> Dismissed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
						ref weak_implementor___SetInAppNotificationListener,
						__CreateIInAppNotificationListenerImplementor,
						(__v) => InAppNotificationListener = __v,
						__h => __h.OnDismissedHandler += value);
			}
			// Detaches from OnDismissedHandler and clears the shared Java listener only when
			// __IsEmpty reports the implementor empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
						ref weak_implementor___SetInAppNotificationListener,
						global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor.__IsEmpty,
						(__v) => InAppNotificationListener = null,
						__h => __h.OnDismissedHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnShowHandler on the same shared in-app notification implementor.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.ShowEventArgs> Show {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
						ref weak_implementor___SetInAppNotificationListener,
						__CreateIInAppNotificationListenerImplementor,
						(__v) => InAppNotificationListener = __v,
						__h => __h.OnShowHandler += value);
			}
			// Detaches from OnShowHandler, leaving the Java listener in place unless __IsEmpty
			// reports the shared implementor empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
						ref weak_implementor___SetInAppNotificationListener,
						global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor.__IsEmpty,
						(__v) => InAppNotificationListener = null,
						__h => __h.OnShowHandler -= value);
			}
		}

		/// <summary>
		/// One factory serves all three in-app notification events and is used only when the shared
		/// weak field holds no live implementor.
		/// </summary>
		global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor __CreateIInAppNotificationListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor (this);
		}

		/// <summary>
		/// Shares an ICTInboxListenerImplementor with InboxMessagesDidUpdate through
		/// weak_implementor___SetInboxListener, attaching to its InboxDidInitializeHandler.
		/// </summary>
		public event global::System.EventHandler InboxDidInitialize {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.ICTInboxListener, global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor>(
						ref weak_implementor___SetInboxListener,
						__CreateICTInboxListenerImplementor,
						(__v) => InboxListener = __v,
						__h => __h.InboxDidInitializeHandler += value);
			}
			// Clears InboxListener only once __IsEmpty reports the shared implementor empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.ICTInboxListener, global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor>(
						ref weak_implementor___SetInboxListener,
						global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor.__IsEmpty,
						(__v) => InboxListener = null,
						__h => __h.InboxDidInitializeHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to InboxMessagesDidUpdateHandler on the implementor shared with
		/// InboxDidInitialize; it installs a new implementor only if none is alive.
		/// </summary>
		public event global::System.EventHandler InboxMessagesDidUpdate {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.ICTInboxListener, global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor>(
						ref weak_implementor___SetInboxListener,
						__CreateICTInboxListenerImplementor,
						(__v) => InboxListener = __v,
						__h => __h.InboxMessagesDidUpdateHandler += value);
			}
			// Detaches from InboxMessagesDidUpdateHandler, with the same __IsEmpty rule deciding
			// whether InboxListener is reset to null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.ICTInboxListener, global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor>(
						ref weak_implementor___SetInboxListener,
						global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor.__IsEmpty,
						(__v) => InboxListener = null,
						__h => __h.InboxMessagesDidUpdateHandler -= value);
			}
		}

		/// <summary>
		/// Factory for the inbox implementor shared by both inbox events.
		/// </summary>
		global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor __CreateICTInboxListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor (this);
		}

		/// <summary>
		/// Same pattern, backed by OnInitEvvaDorIDListener.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.Interfaces.InitEvvaDorIDEventArgs> InitEvvaDorID {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener, global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor>(
						ref weak_implementor___SetOnInitEvvaDorIDListener,
						__CreateIOnInitEvvaDorIDListenerImplementor,
						(__v) => OnInitEvvaDorIDListener = __v,
						__h => __h.Handler += value);
			}
			// Clears the Java slot by assigning null to OnInitEvvaDorIDListener once __IsEmpty
			// reports the implementor has no handlers left.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener, global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor>(
						ref weak_implementor___SetOnInitEvvaDorIDListener,
						global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor.__IsEmpty,
						(__v) => OnInitEvvaDorIDListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the implementor for the InitEvvaDorID event, bound to this manager.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor __CreateIOnInitEvvaDorIDListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor (this);
		}

		/// <summary>
		/// One of three events, with Fetched and Init, that share a product-config implementor
		/// installed through the obsolete ProductConfigListener setter. This one attaches to
		/// OnActivatedHandler.
		/// </summary>
		public event global::System.EventHandler Activated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
						ref weak_implementor___SetProductConfigListener,
						__CreateICTProductConfigListenerImplementor,
						(__v) => ProductConfigListener = __v,
						__h => __h.OnActivatedHandler += value);
			}
			// Detaches from OnActivatedHandler and clears ProductConfigListener only if __IsEmpty
			// reports the shared implementor empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
						ref weak_implementor___SetProductConfigListener,
						global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor.__IsEmpty,
						(__v) => ProductConfigListener = null,
						__h => __h.OnActivatedHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnFetchedHandler on the shared product-config implementor, creating and
		/// installing one only if none is alive.
		/// </summary>
		public event global::System.EventHandler Fetched {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
						ref weak_implementor___SetProductConfigListener,
						__CreateICTProductConfigListenerImplementor,
						(__v) => ProductConfigListener = __v,
						__h => __h.OnFetchedHandler += value);
			}
			// Detaches from OnFetchedHandler under the same shared __IsEmpty rule.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
						ref weak_implementor___SetProductConfigListener,
						global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor.__IsEmpty,
						(__v) => ProductConfigListener = null,
						__h => __h.OnFetchedHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnInitHandler, the third handler field on the shared product-config
		/// implementor.
		/// </summary>
		public event global::System.EventHandler Init {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
						ref weak_implementor___SetProductConfigListener,
						__CreateICTProductConfigListenerImplementor,
						(__v) => ProductConfigListener = __v,
						__h => __h.OnInitHandler += value);
			}
			// Detaches from OnInitHandler; ProductConfigListener becomes null only when __IsEmpty
			// reports the implementor empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
						ref weak_implementor___SetProductConfigListener,
						global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor.__IsEmpty,
						(__v) => ProductConfigListener = null,
						__h => __h.OnInitHandler -= value);
			}
		}

		/// <summary>
		/// Factory for the product-config implementor shared by Activated, Fetched and Init.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor __CreateICTProductConfigListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor (this);
		}

		/// <summary>
		/// Installs its implementor through PushAmpListener and attaches value to the implementor's
		/// Handler.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.Amp.CTPushAmpEventArgs> PushAmp {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener, global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor>(
						ref weak_implementor___SetPushAmpListener,
						__CreateICTPushAmpListenerImplementor,
						(__v) => PushAmpListener = __v,
						__h => __h.Handler += value);
			}
			// Clears PushAmpListener by assigning null once __IsEmpty reports the implementor
			// empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener, global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor>(
						ref weak_implementor___SetPushAmpListener,
						global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor.__IsEmpty,
						(__v) => PushAmpListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the PushAmp event's implementor for this manager.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor __CreateICTPushAmpListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor (this);
		}

		/// <summary>
		/// Installs its implementor through PushNotificationListener, reusing a live one from an
		/// earlier subscription.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.CTPushNotificationEventArgs> PushNotification {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener, global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor>(
						ref weak_implementor___SetPushNotificationListener,
						__CreateICTPushNotificationListenerImplementor,
						(__v) => PushNotificationListener = __v,
						__h => __h.Handler += value);
			}
			// Resets PushNotificationListener to null when __IsEmpty reports no handlers left.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener, global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor>(
						ref weak_implementor___SetPushNotificationListener,
						global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor.__IsEmpty,
						(__v) => PushNotificationListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the PushNotification event's implementor for this manager.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor __CreateICTPushNotificationListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor (this);
		}

		/// <summary>
		/// Generic EventHandler carrying SCDomainAvailableEventArgs. It shares its implementor with
		/// the argument-less SCDomainUnavailable and attaches to OnSCDomainAvailableHandler.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.Interfaces.SCDomainAvailableEventArgs> SCDomainAvailable {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener, global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor>(
						ref weak_implementor___SetSCDomainListener,
						__CreateISCDomainListenerImplementor,
						(__v) => SCDomainListener = __v,
						__h => __h.OnSCDomainAvailableHandler += value);
			}
			// Detaches from OnSCDomainAvailableHandler; SCDomainListener is cleared only when
			// __IsEmpty reports the shared implementor empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener, global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor>(
						ref weak_implementor___SetSCDomainListener,
						global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor.__IsEmpty,
						(__v) => SCDomainListener = null,
						__h => __h.OnSCDomainAvailableHandler -= value);
			}
		}

		/// <summary>
		/// Plain EventHandler that attaches to OnSCDomainUnavailableHandler on the same shared
		/// implementor, installing one only if none is alive.
		/// </summary>
		public event global::System.EventHandler SCDomainUnavailable {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener, global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor>(
						ref weak_implementor___SetSCDomainListener,
						__CreateISCDomainListenerImplementor,
						(__v) => SCDomainListener = __v,
						__h => __h.OnSCDomainUnavailableHandler += value);
			}
			// Detaches from OnSCDomainUnavailableHandler under the same __IsEmpty rule as
			// SCDomainAvailable.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener, global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor>(
						ref weak_implementor___SetSCDomainListener,
						global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor.__IsEmpty,
						(__v) => SCDomainListener = null,
						__h => __h.OnSCDomainUnavailableHandler -= value);
			}
		}

		/// <summary>
		/// Factory for the implementor shared by both SC domain events.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor __CreateISCDomainListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor (this);
		}
	}
}
