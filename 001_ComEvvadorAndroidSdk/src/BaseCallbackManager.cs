/*
 * Binds an abstract Java callback-registry class to .NET so that a managed subclass can stand in
 * for it. Every listener slot, callback list and notification hook is an abstract member that the
 * subclass implements. Java calls into those members arrive through static n_ bridge methods. The
 * runtime finds each bridge through the handler name in the member's Register attribute and caches
 * its delegate in a cb_ field. The bridges wrap raw JNI references as managed objects, call the
 * abstract member, and return any result as a fresh local reference. The events at the end turn
 * listener slots into .NET events, with one weakly held implementor object per slot.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='BaseCallbackManager']"
	[global::Android.Runtime.Register("com/evvador/android/sdk/BaseCallbackManager", DoNotGenerateAcw=true)]
	public abstract class BaseCallbackManager : global::Java.Lang.Object {

		/// <summary>
		/// Shared table of the Java class and its method IDs, built once for this type from the JNI
		/// class name. class_ref, JniPeerMembers, ThresholdClass, ThresholdType and both steps of
		/// the public constructor all read from it. The name here and the one in the Register
		/// attribute on the class both refer to the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/BaseCallbackManager", typeof (BaseCallbackManager));

		/// <summary>
		/// This is the raw JNI class handle for com/evvador/android/sdk/BaseCallbackManager. It is
		/// read from the shared member table, so it stays valid for the process and must not be
		/// released by callers.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Exposes the shared member table to the base Java.Lang.Object machinery. The two
		/// browsable attributes only hide the property from the debugger and from editor
		/// completion; they do not change its behaviour.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the Java class handle that this binding stands for. It is the same
		/// handle that class_ref returns, taken from the shared table rather than looked up again.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Pairs the Java class handle above with the managed type recorded in the member table.
		/// That type is BaseCallbackManager itself, as passed to XAPeerMembers, and not the type of
		/// whatever subclass is running.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and the runtime needs a managed wrapper for it.
		/// The transfer argument tells the base class whether it takes over the JNI reference in
		/// javaReference or must leave that reference to its caller.
		/// </summary>
		protected BaseCallbackManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor. Passing IntPtr.Zero with
		/// DoNotTransfer to the base leaves the wrapper without a handle, so the body can decide
		/// whether a Java object still has to be made. The class is abstract, so this only ever
		/// runs as part of a subclass constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BaseCallbackManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor. The start step and the finish
			// step below must both receive the same string so that they refer to one constructor.
			const string __id = "()V";

			// A handle is already present when construction began on the Java side and this
			// wrapper is being attached to that existing object. In that case no second Java
			// object is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Allocates a Java instance for the runtime type of this. For a subclass, that is the
			// subclass's own Java class rather than the abstract base, which Java could not
			// instantiate. The null argument list matches the ()V signature.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Binds the new Java object to this wrapper. TransferLocalRef hands ownership of the
			// local reference returned by the start step to the wrapper, so the object stays
			// reachable after the current JNI frame ends.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor body only after SetHandle has bound the object. Any call
			// the constructor makes back into an overridden member can then find this wrapper
			// through the handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the Java getBatchListener method. It stays null until the runtime
		/// first asks for it, and from then on the same delegate is handed out.
		/// </summary>
		static Delegate? cb_getBatchListener;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third string in the Register attribute on the BatchListener getter. When a
		/// managed subclass is registered with Java, the runtime calls this method by that name to
		/// get the delegate it binds to getBatchListener. Renaming it without also changing the
		/// attribute breaks that lookup.
		/// </summary>
		static Delegate GetGetBatchListenerHandler ()
		{
			// On the first call, wraps n_GetBatchListener with JNINativeWrapper, which adds
			// exception handling around the managed call before it returns to Java. Later calls
			// return the cached delegate.
			if (cb_getBatchListener is null)
				cb_getBatchListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBatchListener);
			return cb_getBatchListener;
		}

		/// <summary>
		/// Entry point that Java reaches when it calls getBatchListener on an object backed by a
		/// managed subclass. jnienv is the calling thread's JNI environment and native__this is the
		/// Java object. The _JniMarshal_PP_L delegate type matches this shape: two pointers in, one
		/// reference out.
		/// </summary>
		static IntPtr n_GetBatchListener (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or makes the managed wrapper for native__this. DoNotTransfer is needed because
			// the reference belongs to the JNI call frame, which frees it on return, so the
			// wrapper must not take it over. The ! only quiets the nullable check and adds no
			// runtime test.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the subclass's property and turns the listener into a new local JNI reference.
			// That reference becomes the value Java receives, and JNI frees it once the call ends.
			return JNIEnv.ToLocalJniHandle (__this.BatchListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setBatchListener. The handler method below fills it on first
		/// request, in the same way as for the getter.
		/// </summary>
		static Delegate? cb_setBatchListener_Lcom_evvador_android_sdk_network_BatchListener_;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the setter's Register attribute. Its delegate type,
		/// _JniMarshal_PPL_V, takes the environment, the object and one reference argument, and
		/// returns nothing.
		/// </summary>
		static Delegate GetSetBatchListener_Lcom_evvador_android_sdk_network_BatchListener_Handler ()
		{
			if (cb_setBatchListener_Lcom_evvador_android_sdk_network_BatchListener_ is null)
				cb_setBatchListener_Lcom_evvador_android_sdk_network_BatchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBatchListener_Lcom_evvador_android_sdk_network_BatchListener_);
			return cb_setBatchListener_Lcom_evvador_android_sdk_network_BatchListener_;
		}

		/// <summary>
		/// Runs when Java calls setBatchListener on a managed-backed object. native_p0 is the
		/// listener reference that Java passed in, and it is borrowed from the call frame just like
		/// native__this.
		/// </summary>
		static void n_SetBatchListener_Lcom_evvador_android_sdk_network_BatchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming listener as the managed IBatchListener interface without taking
			// over its reference. If Java passed null, GetObject yields null here. The !
			// suppresses only the compiler warning, so the property receives null.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.IBatchListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Assigning through the abstract property runs the subclass's setter. Whatever storage
			// and side effects the subclass gives that setter therefore apply to calls from Java
			// as well.
			__this.BatchListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so each concrete subclass decides where the listener is kept. Both accessors
		/// are registered against the Java getter and setter, so a Java call and a C# assignment
		/// reach the same override. The Batch event near the end of the class also writes to this
		/// property.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.Network.IBatchListener? BatchListener {
			// The three strings are the Java method name, its JNI signature (no arguments,
			// returning a network BatchListener) and the name of the handler method that supplies
			// the bridge delegate.
			[Register ("getBatchListener", "()Lcom/evvador/android/sdk/network/BatchListener;", "GetGetBatchListenerHandler")]
			get;
			[Register ("setBatchListener", "(Lcom/evvador/android/sdk/network/BatchListener;)V", "GetSetBatchListener_Lcom_evvador_android_sdk_network_BatchListener_Handler")]
			set;
		}

		/// <summary>
		/// Cached delegate for the list getter. No setter delegate is paired with it, because the
		/// property below has only a getter.
		/// </summary>
		static Delegate? cb_getChangeUserCallbackList;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on ChangeUserCallbackList. It creates the
		/// wrapper around n_GetChangeUserCallbackList once and reuses it after that.
		/// </summary>
		static Delegate GetGetChangeUserCallbackListHandler ()
		{
			if (cb_getChangeUserCallbackList is null)
				cb_getChangeUserCallbackList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChangeUserCallbackList);
			return cb_getChangeUserCallbackList;
		}

		/// <summary>
		/// Bridge for getChangeUserCallbackList. It looks up the managed object, reads the
		/// subclass's list and returns it to Java as a reference matching the ()Ljava/util/List;
		/// signature.
		/// </summary>
		static IntPtr n_GetChangeUserCallbackList (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Uses JavaList<T>.ToLocalJniHandle rather than JNIEnv.ToLocalJniHandle because the
			// property is a .NET IList of IChangeUserCallback, which has to be presented to Java
			// as a java.util.List reference.
			return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback>.ToLocalJniHandle (__this.ChangeUserCallbackList);
		}
#pragma warning restore 0169

		/// <summary>
		/// Exposed to Java with a getter only. Single callbacks come in through the separate
		/// abstract AddChangeUserCallback and RemoveChangeUserCallback methods below, and how those
		/// relate to this list is left to the subclass.
		/// </summary>
		public abstract IList<global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback>? ChangeUserCallbackList {
			[Register ("getChangeUserCallbackList", "()Ljava/util/List;", "GetGetChangeUserCallbackListHandler")]
			get;
		}

		/// <summary>
		/// Lazy delegate cache for getFailureFlushListener, built the same way as the
		/// batch-listener cache above.
		/// </summary>
		static Delegate? cb_getFailureFlushListener;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate bound to the Java getFailureFlushListener method when a subclass
		/// is registered. The delegate is created on the first call only.
		/// </summary>
		static Delegate GetGetFailureFlushListenerHandler ()
		{
			if (cb_getFailureFlushListener is null)
				cb_getFailureFlushListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFailureFlushListener);
			return cb_getFailureFlushListener;
		}

		/// <summary>
		/// Bridge for getFailureFlushListener. The result is a local reference made from the
		/// subclass's listener, typed as FailureFlushListener in the JNI signature.
		/// </summary>
		static IntPtr n_GetFailureFlushListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FailureFlushListener);
		}
#pragma warning restore 0169

		static Delegate? cb_setFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_;
#pragma warning disable 0169
		static Delegate GetSetFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_Handler ()
		{
			if (cb_setFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_ is null)
				cb_setFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_);
			return cb_setFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_;
		}

		/// <summary>
		/// Bridge for setFailureFlushListener. Both references are borrowed from the JNI frame, and
		/// the listener reaches the subclass setter as IFailureFlushListener, or as null if Java
		/// passed null.
		/// </summary>
		static void n_SetFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IFailureFlushListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.FailureFlushListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract listener slot that the FailureFlush event also drives. Adding the first handler
		/// stores an implementor here, and removing the last one sets the slot back to null.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.IFailureFlushListener? FailureFlushListener {
			[Register ("getFailureFlushListener", "()Lcom/evvador/android/sdk/FailureFlushListener;", "GetGetFailureFlushListenerHandler")]
			get;
			[Register ("setFailureFlushListener", "(Lcom/evvador/android/sdk/FailureFlushListener;)V", "GetSetFailureFlushListener_Lcom_evvador_android_sdk_FailureFlushListener_Handler")]
			set;
		}

		static Delegate? cb_getFeatureFlagListener;
#pragma warning disable 0169
		/// <summary>
		/// The feature-flag handler methods and bridges all carry Obsolete. The attribute only
		/// makes C# code that refers to them get a warning. The runtime still finds the handlers by
		/// the names in the Register attributes.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetFeatureFlagListenerHandler ()
		{
			if (cb_getFeatureFlagListener is null)
				cb_getFeatureFlagListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFeatureFlagListener);
			return cb_getFeatureFlagListener;
		}

		/// <summary>
		/// Bridge for getFeatureFlagListener. Apart from the listener type, it follows the same
		/// steps as the other getters: wrap this without owning it, read the property, and return a
		/// new local reference.
		/// </summary>
		[global::System.Obsolete]
		static IntPtr n_GetFeatureFlagListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FeatureFlagListener);
		}
#pragma warning restore 0169

		static Delegate? cb_setFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_Handler ()
		{
			if (cb_setFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_ is null)
				cb_setFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_);
			return cb_setFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_;
		}

		/// <summary>
		/// Bridge for setFeatureFlagListener. The incoming reference is wrapped as
		/// ICTFeatureFlagsListener before the subclass setter sees it.
		/// </summary>
		[global::System.Obsolete]
		static void n_SetFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.FeatureFlagListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract slot for the feature-flag listener. Unlike its bridge members, the property
		/// itself is not marked Obsolete. The FeatureFlag event also assigns to it.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener? FeatureFlagListener {
			[Register ("getFeatureFlagListener", "()Lcom/evvador/android/sdk/CTFeatureFlagsListener;", "GetGetFeatureFlagListenerHandler")]
			get;
			[Register ("setFeatureFlagListener", "(Lcom/evvador/android/sdk/CTFeatureFlagsListener;)V", "GetSetFeatureFlagListener_Lcom_evvador_android_sdk_CTFeatureFlagsListener_Handler")]
			set;
		}

		/// <summary>
		/// Delegate cache for getFetchInAppsCallback. The callback type lives in the
		/// Inapp.Callbacks namespace, but the marshalling is the same as for the listeners above.
		/// </summary>
		static Delegate? cb_getFetchInAppsCallback;
#pragma warning disable 0169
		static Delegate GetGetFetchInAppsCallbackHandler ()
		{
			if (cb_getFetchInAppsCallback is null)
				cb_getFetchInAppsCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFetchInAppsCallback);
			return cb_getFetchInAppsCallback;
		}

		/// <summary>
		/// Returns the subclass's in-app fetch callback to Java as a new local reference, typed as
		/// FetchInAppsCallback in the signature.
		/// </summary>
		static IntPtr n_GetFetchInAppsCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FetchInAppsCallback);
		}
#pragma warning restore 0169

		static Delegate? cb_setFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_;
#pragma warning disable 0169
		static Delegate GetSetFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_Handler ()
		{
			if (cb_setFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_ is null)
				cb_setFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_);
			return cb_setFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_;
		}

		/// <summary>
		/// Stores a callback passed from Java. A null reference from Java reaches the subclass as
		/// null, because the ! does not check anything at run time.
		/// </summary>
		static void n_SetFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Callbacks.IFetchInAppsCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.FetchInAppsCallback = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract slot that no event in this class wraps. Within this class, it is set only
		/// through this property, either from C# or through the Java setter bridge above.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.Inapp.Callbacks.IFetchInAppsCallback? FetchInAppsCallback {
			[Register ("getFetchInAppsCallback", "()Lcom/evvador/android/sdk/inapp/callbacks/FetchInAppsCallback;", "GetGetFetchInAppsCallbackHandler")]
			get;
			[Register ("setFetchInAppsCallback", "(Lcom/evvador/android/sdk/inapp/callbacks/FetchInAppsCallback;)V", "GetSetFetchInAppsCallback_Lcom_evvador_android_sdk_inapp_callbacks_FetchInAppsCallback_Handler")]
			set;
		}

		/// <summary>
		/// Delegate cache for getFetchVariablesCallback. It is created on first use by the handler
		/// method below and reused after that.
		/// </summary>
		static Delegate? cb_getFetchVariablesCallback;
#pragma warning disable 0169
		static Delegate GetGetFetchVariablesCallbackHandler ()
		{
			if (cb_getFetchVariablesCallback is null)
				cb_getFetchVariablesCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFetchVariablesCallback);
			return cb_getFetchVariablesCallback;
		}

		/// <summary>
		/// Bridge for getFetchVariablesCallback. It reads the subclass's callback and returns it as
		/// a local reference of the Variables.Callbacks type.
		/// </summary>
		static IntPtr n_GetFetchVariablesCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FetchVariablesCallback);
		}
#pragma warning restore 0169

		static Delegate? cb_setFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_;
#pragma warning disable 0169
		static Delegate GetSetFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_Handler ()
		{
			if (cb_setFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_ is null)
				cb_setFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_);
			return cb_setFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_;
		}

		/// <summary>
		/// Bridge for setFetchVariablesCallback. It wraps the borrowed reference as
		/// IFetchVariablesCallback and assigns it through the subclass setter.
		/// </summary>
		static void n_SetFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Variables.Callbacks.IFetchVariablesCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.FetchVariablesCallback = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract callback slot with no matching event here. Java reads and writes it only
		/// through the registered getter and setter.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.Variables.Callbacks.IFetchVariablesCallback? FetchVariablesCallback {
			[Register ("getFetchVariablesCallback", "()Lcom/evvador/android/sdk/variables/callbacks/FetchVariablesCallback;", "GetGetFetchVariablesCallbackHandler")]
			get;
			[Register ("setFetchVariablesCallback", "(Lcom/evvador/android/sdk/variables/callbacks/FetchVariablesCallback;)V", "GetSetFetchVariablesCallback_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_Handler")]
			set;
		}

		/// <summary>
		/// Delegate cache for getGeofenceCallback, filled the first time the runtime asks for the
		/// handler.
		/// </summary>
		static Delegate? cb_getGeofenceCallback;
#pragma warning disable 0169
		static Delegate GetGetGeofenceCallbackHandler ()
		{
			if (cb_getGeofenceCallback is null)
				cb_getGeofenceCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeofenceCallback);
			return cb_getGeofenceCallback;
		}

		/// <summary>
		/// Bridge for getGeofenceCallback. The property value is converted to a new local JNI
		/// reference for the return value.
		/// </summary>
		static IntPtr n_GetGeofenceCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GeofenceCallback);
		}
#pragma warning restore 0169

		static Delegate? cb_setGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_;
#pragma warning disable 0169
		static Delegate GetSetGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_Handler ()
		{
			if (cb_setGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_ is null)
				cb_setGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_);
			return cb_setGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_;
		}

		/// <summary>
		/// Bridge for setGeofenceCallback. It wraps the incoming reference as IGeofenceCallback
		/// without owning it, then runs the subclass setter.
		/// </summary>
		static void n_SetGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IGeofenceCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.GeofenceCallback = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract geofence callback slot. Like the two fetch callbacks above it, it has no event
		/// wrapper and changes only through this property.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.IGeofenceCallback? GeofenceCallback {
			[Register ("getGeofenceCallback", "()Lcom/evvador/android/sdk/GeofenceCallback;", "GetGetGeofenceCallbackHandler")]
			get;
			[Register ("setGeofenceCallback", "(Lcom/evvador/android/sdk/GeofenceCallback;)V", "GetSetGeofenceCallback_Lcom_evvador_android_sdk_GeofenceCallback_Handler")]
			set;
		}

		/// <summary>
		/// Delegate cache for getInAppNotificationButtonListener.
		/// </summary>
		static Delegate? cb_getInAppNotificationButtonListener;
#pragma warning disable 0169
		static Delegate GetGetInAppNotificationButtonListenerHandler ()
		{
			if (cb_getInAppNotificationButtonListener is null)
				cb_getInAppNotificationButtonListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInAppNotificationButtonListener);
			return cb_getInAppNotificationButtonListener;
		}

		/// <summary>
		/// Bridge for getInAppNotificationButtonListener, returning the subclass's listener as a
		/// local reference.
		/// </summary>
		static IntPtr n_GetInAppNotificationButtonListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InAppNotificationButtonListener);
		}
#pragma warning restore 0169

		static Delegate? cb_setInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_;
#pragma warning disable 0169
		static Delegate GetSetInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_Handler ()
		{
			if (cb_setInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_ is null)
				cb_setInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_);
			return cb_setInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_;
		}

		/// <summary>
		/// Bridge for setInAppNotificationButtonListener. Whatever Java passes, including null, is
		/// wrapped and handed to the subclass setter.
		/// </summary>
		static void n_SetInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InAppNotificationButtonListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract slot that the InAppNotificationButton event fills with its implementor and
		/// clears to null when that event has no handlers left.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener? InAppNotificationButtonListener {
			[Register ("getInAppNotificationButtonListener", "()Lcom/evvador/android/sdk/InAppNotificationButtonListener;", "GetGetInAppNotificationButtonListenerHandler")]
			get;
			[Register ("setInAppNotificationButtonListener", "(Lcom/evvador/android/sdk/InAppNotificationButtonListener;)V", "GetSetInAppNotificationButtonListener_Lcom_evvador_android_sdk_InAppNotificationButtonListener_Handler")]
			set;
		}

		/// <summary>
		/// Delegate cache for getInAppNotificationListener.
		/// </summary>
		static Delegate? cb_getInAppNotificationListener;
#pragma warning disable 0169
		static Delegate GetGetInAppNotificationListenerHandler ()
		{
			if (cb_getInAppNotificationListener is null)
				cb_getInAppNotificationListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInAppNotificationListener);
			return cb_getInAppNotificationListener;
		}

		/// <summary>
		/// Bridge for getInAppNotificationListener. It returns whatever the subclass currently
		/// holds, which may be the implementor shared by the BeforeShow, Dismissed and Show events.
		/// </summary>
		static IntPtr n_GetInAppNotificationListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InAppNotificationListener);
		}
#pragma warning restore 0169

		static Delegate? cb_setInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_;
#pragma warning disable 0169
		static Delegate GetSetInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_Handler ()
		{
			if (cb_setInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_ is null)
				cb_setInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_);
			return cb_setInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_;
		}

		/// <summary>
		/// Bridge for setInAppNotificationListener. A listener set from Java this way takes the
		/// slot that those three events also write to.
		/// </summary>
		static void n_SetInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IInAppNotificationListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InAppNotificationListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract slot for the in-app notification listener. Three events, BeforeShow, Dismissed
		/// and Show, all install their one shared implementor here.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.IInAppNotificationListener? InAppNotificationListener {
			[Register ("getInAppNotificationListener", "()Lcom/evvador/android/sdk/InAppNotificationListener;", "GetGetInAppNotificationListenerHandler")]
			get;
			[Register ("setInAppNotificationListener", "(Lcom/evvador/android/sdk/InAppNotificationListener;)V", "GetSetInAppNotificationListener_Lcom_evvador_android_sdk_InAppNotificationListener_Handler")]
			set;
		}

		/// <summary>
		/// Delegate cache for getInboxListener.
		/// </summary>
		static Delegate? cb_getInboxListener;
#pragma warning disable 0169
		static Delegate GetGetInboxListenerHandler ()
		{
			if (cb_getInboxListener is null)
				cb_getInboxListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInboxListener);
			return cb_getInboxListener;
		}

		/// <summary>
		/// Bridge for getInboxListener. It returns the subclass's listener as a local reference,
		/// typed as CTInboxListener in the signature.
		/// </summary>
		static IntPtr n_GetInboxListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InboxListener);
		}
#pragma warning restore 0169

		static Delegate? cb_setInboxListener_Lcom_evvador_android_sdk_CTInboxListener_;
#pragma warning disable 0169
		static Delegate GetSetInboxListener_Lcom_evvador_android_sdk_CTInboxListener_Handler ()
		{
			if (cb_setInboxListener_Lcom_evvador_android_sdk_CTInboxListener_ is null)
				cb_setInboxListener_Lcom_evvador_android_sdk_CTInboxListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInboxListener_Lcom_evvador_android_sdk_CTInboxListener_);
			return cb_setInboxListener_Lcom_evvador_android_sdk_CTInboxListener_;
		}

		/// <summary>
		/// Bridge for setInboxListener. It wraps the reference as ICTInboxListener and assigns it
		/// through the abstract property.
		/// </summary>
		static void n_SetInboxListener_Lcom_evvador_android_sdk_CTInboxListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ICTInboxListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InboxListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract inbox listener slot. The InboxDidInitialize and InboxMessagesDidUpdate events
		/// share one implementor and install it here.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.ICTInboxListener? InboxListener {
			[Register ("getInboxListener", "()Lcom/evvador/android/sdk/CTInboxListener;", "GetGetInboxListenerHandler")]
			get;
			[Register ("setInboxListener", "(Lcom/evvador/android/sdk/CTInboxListener;)V", "GetSetInboxListener_Lcom_evvador_android_sdk_CTInboxListener_Handler")]
			set;
		}

		/// <summary>
		/// Delegate cache for getOnInitEvvaDorIDListener.
		/// </summary>
		static Delegate? cb_getOnInitEvvaDorIDListener;
#pragma warning disable 0169
		static Delegate GetGetOnInitEvvaDorIDListenerHandler ()
		{
			if (cb_getOnInitEvvaDorIDListener is null)
				cb_getOnInitEvvaDorIDListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOnInitEvvaDorIDListener);
			return cb_getOnInitEvvaDorIDListener;
		}

		/// <summary>
		/// Bridge for getOnInitEvvaDorIDListener. It returns the subclass's listener from the
		/// Interfaces namespace as a local reference.
		/// </summary>
		static IntPtr n_GetOnInitEvvaDorIDListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.OnInitEvvaDorIDListener);
		}
#pragma warning restore 0169

		static Delegate? cb_setOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_;
#pragma warning disable 0169
		static Delegate GetSetOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_Handler ()
		{
			if (cb_setOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_ is null)
				cb_setOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_);
			return cb_setOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_;
		}

		/// <summary>
		/// Bridge for setOnInitEvvaDorIDListener. It wraps the incoming reference without owning it
		/// and passes it, or null, to the subclass setter.
		/// </summary>
		static void n_SetOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnInitEvvaDorIDListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract slot for the ID-init listener. The InitEvvaDorID event near the end of the
		/// class writes its implementor here.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener? OnInitEvvaDorIDListener {
			[Register ("getOnInitEvvaDorIDListener", "()Lcom/evvador/android/sdk/interfaces/OnInitEvvaDorIDListener;", "GetGetOnInitEvvaDorIDListenerHandler")]
			get;
			[Register ("setOnInitEvvaDorIDListener", "(Lcom/evvador/android/sdk/interfaces/OnInitEvvaDorIDListener;)V", "GetSetOnInitEvvaDorIDListener_Lcom_evvador_android_sdk_interfaces_OnInitEvvaDorIDListener_Handler")]
			set;
		}

		static Delegate? cb_getProductConfigListener;
#pragma warning disable 0169
		/// <summary>
		/// Like the feature-flag members, the product-config handlers and bridges carry Obsolete,
		/// which affects only C# references to them. The Register attributes still point the
		/// runtime at them.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetProductConfigListenerHandler ()
		{
			if (cb_getProductConfigListener is null)
				cb_getProductConfigListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProductConfigListener);
			return cb_getProductConfigListener;
		}

		[global::System.Obsolete]
		static IntPtr n_GetProductConfigListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ProductConfigListener);
		}
#pragma warning restore 0169

		static Delegate? cb_setProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_Handler ()
		{
			if (cb_setProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_ is null)
				cb_setProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_);
			return cb_setProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_;
		}

		[global::System.Obsolete]
		static void n_SetProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ProductConfigListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract product-config listener slot. The Activated, Fetched and Init events share a
		/// single implementor that they install here.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener? ProductConfigListener {
			[Register ("getProductConfigListener", "()Lcom/evvador/android/sdk/product_config/CTProductConfigListener;", "GetGetProductConfigListenerHandler")]
			get;
			[Register ("setProductConfigListener", "(Lcom/evvador/android/sdk/product_config/CTProductConfigListener;)V", "GetSetProductConfigListener_Lcom_evvador_android_sdk_product_config_CTProductConfigListener_Handler")]
			set;
		}

		/// <summary>
		/// Delegate cache for getPushAmpListener.
		/// </summary>
		static Delegate? cb_getPushAmpListener;
#pragma warning disable 0169
		static Delegate GetGetPushAmpListenerHandler ()
		{
			if (cb_getPushAmpListener is null)
				cb_getPushAmpListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPushAmpListener);
			return cb_getPushAmpListener;
		}

		/// <summary>
		/// Bridge for getPushAmpListener. It converts the subclass's listener to a new local
		/// reference for Java.
		/// </summary>
		static IntPtr n_GetPushAmpListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PushAmpListener);
		}
#pragma warning restore 0169

		static Delegate? cb_setPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_;
#pragma warning disable 0169
		static Delegate GetSetPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_Handler ()
		{
			if (cb_setPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_ is null)
				cb_setPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_);
			return cb_setPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_;
		}

		/// <summary>
		/// Bridge for setPushAmpListener. It wraps the borrowed reference as ICTPushAmpListener and
		/// hands it, null included, to the subclass setter.
		/// </summary>
		static void n_SetPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PushAmpListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract slot that the PushAmp event installs its implementor into and clears once that
		/// event has no handlers left.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener? PushAmpListener {
			[Register ("getPushAmpListener", "()Lcom/evvador/android/sdk/pushnotification/amp/CTPushAmpListener;", "GetGetPushAmpListenerHandler")]
			get;
			[Register ("setPushAmpListener", "(Lcom/evvador/android/sdk/pushnotification/amp/CTPushAmpListener;)V", "GetSetPushAmpListener_Lcom_evvador_android_sdk_pushnotification_amp_CTPushAmpListener_Handler")]
			set;
		}

		/// <summary>
		/// Delegate cache for getPushNotificationListener.
		/// </summary>
		static Delegate? cb_getPushNotificationListener;
#pragma warning disable 0169
		static Delegate GetGetPushNotificationListenerHandler ()
		{
			if (cb_getPushNotificationListener is null)
				cb_getPushNotificationListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPushNotificationListener);
			return cb_getPushNotificationListener;
		}

		/// <summary>
		/// Bridge for getPushNotificationListener. It returns the subclass's listener as a local
		/// reference of the Pushnotification type.
		/// </summary>
		static IntPtr n_GetPushNotificationListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PushNotificationListener);
		}
#pragma warning restore 0169

		static Delegate? cb_setPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_;
#pragma warning disable 0169
		static Delegate GetSetPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_Handler ()
		{
			if (cb_setPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_ is null)
				cb_setPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_);
			return cb_setPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_;
		}

		/// <summary>
		/// Bridge for setPushNotificationListener. The listener is wrapped without taking over its
		/// reference before the subclass setter runs.
		/// </summary>
		static void n_SetPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PushNotificationListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract slot for the push notification listener. The PushNotification event writes its
		/// implementor here and resets the slot to null when it is emptied.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener? PushNotificationListener {
			[Register ("getPushNotificationListener", "()Lcom/evvador/android/sdk/pushnotification/CTPushNotificationListener;", "GetGetPushNotificationListenerHandler")]
			get;
			[Register ("setPushNotificationListener", "(Lcom/evvador/android/sdk/pushnotification/CTPushNotificationListener;)V", "GetSetPushNotificationListener_Lcom_evvador_android_sdk_pushnotification_CTPushNotificationListener_Handler")]
			set;
		}

		/// <summary>
		/// Delegate cache for the read-only permission-listener list getter. It has no setter
		/// counterpart.
		/// </summary>
		static Delegate? cb_getPushPermissionResponseListenerList;
#pragma warning disable 0169
		static Delegate GetGetPushPermissionResponseListenerListHandler ()
		{
			if (cb_getPushPermissionResponseListenerList is null)
				cb_getPushPermissionResponseListenerList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPushPermissionResponseListenerList);
			return cb_getPushPermissionResponseListenerList;
		}

		/// <summary>
		/// Bridge for getPushPermissionResponseListenerList. It reads the subclass's IList and
		/// returns it as a java.util.List reference, in the same way as the change-user list.
		/// </summary>
		static IntPtr n_GetPushPermissionResponseListenerList (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener>.ToLocalJniHandle (__this.PushPermissionResponseListenerList);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only list of permission response listeners. Java adds and removes single listeners
		/// through RegisterPushPermissionResponseListener and
		/// UnregisterPushPermissionResponseListener below.
		/// </summary>
		public abstract IList<global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener>? PushPermissionResponseListenerList {
			[Register ("getPushPermissionResponseListenerList", "()Ljava/util/List;", "GetGetPushPermissionResponseListenerListHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for getSCDomainListener.
		/// </summary>
		static Delegate? cb_getSCDomainListener;
#pragma warning disable 0169
		static Delegate GetGetSCDomainListenerHandler ()
		{
			if (cb_getSCDomainListener is null)
				cb_getSCDomainListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSCDomainListener);
			return cb_getSCDomainListener;
		}

		/// <summary>
		/// Bridge for getSCDomainListener. It returns the subclass's listener, typed as
		/// SCDomainListener in the signature, as a local reference.
		/// </summary>
		static IntPtr n_GetSCDomainListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SCDomainListener);
		}
#pragma warning restore 0169

		static Delegate? cb_setSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_;
#pragma warning disable 0169
		static Delegate GetSetSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_Handler ()
		{
			if (cb_setSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_ is null)
				cb_setSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_);
			return cb_setSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_;
		}

		/// <summary>
		/// Bridge for setSCDomainListener. It wraps the reference as ISCDomainListener and assigns
		/// it through the abstract property.
		/// </summary>
		static void n_SetSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SCDomainListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract slot that the SCDomainAvailable and SCDomainUnavailable events share through
		/// one implementor.
		/// </summary>
		public abstract global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener? SCDomainListener {
			[Register ("getSCDomainListener", "()Lcom/evvador/android/sdk/interfaces/SCDomainListener;", "GetGetSCDomainListenerHandler")]
			get;
			[Register ("setSCDomainListener", "(Lcom/evvador/android/sdk/interfaces/SCDomainListener;)V", "GetSetSCDomainListener_Lcom_evvador_android_sdk_interfaces_SCDomainListener_Handler")]
			set;
		}

		/// <summary>
		/// Cached delegate for the no-argument _notifyInboxMessagesDidUpdate method. The name keeps
		/// the leading underscore of the Java method.
		/// </summary>
		static Delegate? cb__notifyInboxMessagesDidUpdate;
#pragma warning disable 0169
		static Delegate Get_notifyInboxMessagesDidUpdateHandler ()
		{
			// Uses _JniMarshal_PP_V, which carries only the environment and the object and returns
			// nothing, because the Java method takes no arguments.
			if (cb__notifyInboxMessagesDidUpdate is null)
				cb__notifyInboxMessagesDidUpdate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n__notifyInboxMessagesDidUpdate);
			return cb__notifyInboxMessagesDidUpdate;
		}

		/// <summary>
		/// Bridge that only resolves the managed wrapper and forwards the call to the subclass.
		/// There is no argument to marshal and no result to return.
		/// </summary>
		static void n__notifyInboxMessagesDidUpdate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this._notifyInboxMessagesDidUpdate ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract hook for the Java _notifyInboxMessagesDidUpdate method. Its ()V signature means
		/// Java passes no data, so an override has to fetch any state it needs by itself.
		/// </summary>
		[Register ("_notifyInboxMessagesDidUpdate", "()V", "Get_notifyInboxMessagesDidUpdateHandler")]
		public abstract void _notifyInboxMessagesDidUpdate ();

		static Delegate? cb_addChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_;
#pragma warning disable 0169
		static Delegate GetAddChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_Handler ()
		{
			if (cb_addChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ is null)
				cb_addChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_);
			return cb_addChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_;
		}

		/// <summary>
		/// Bridge for addChangeUserCallback. It wraps the incoming callback as IChangeUserCallback
		/// without owning the reference and passes it to the subclass.
		/// </summary>
		static void n_AddChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddChangeUserCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract method that takes one change-user callback at a time. The parameter is nullable
		/// because the bridge forwards a null from Java unchanged.
		/// </summary>
		[Register ("addChangeUserCallback", "(Lcom/evvador/android/sdk/login/ChangeUserCallback;)V", "GetAddChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_Handler")]
		public abstract void AddChangeUserCallback (global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback? p0);

		static Delegate? cb_notifyDisplayUnitsLoaded_Ljava_util_ArrayList_;
#pragma warning disable 0169
		static Delegate GetNotifyDisplayUnitsLoaded_Ljava_util_ArrayList_Handler ()
		{
			if (cb_notifyDisplayUnitsLoaded_Ljava_util_ArrayList_ is null)
				cb_notifyDisplayUnitsLoaded_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_NotifyDisplayUnitsLoaded_Ljava_util_ArrayList_);
			return cb_notifyDisplayUnitsLoaded_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Bridge for notifyDisplayUnitsLoaded, whose signature takes a java.util.ArrayList.
		/// </summary>
		static void n_NotifyDisplayUnitsLoaded_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList<T>.FromJniHandle wraps the incoming list as an IList of display units.
			// DoNotTransfer leaves the reference to the JNI frame that owns it.
			var p0 = global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Displayunits.Model.EvvaDorDisplayUnit>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable check, so a null result from FromJniHandle would
			// reach the override even though its parameter is declared non-nullable.
			__this.NotifyDisplayUnitsLoaded (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract receiver for a batch of loaded display units, given as a .NET IList of
		/// EvvaDorDisplayUnit.
		/// </summary>
		[Register ("notifyDisplayUnitsLoaded", "(Ljava/util/ArrayList;)V", "GetNotifyDisplayUnitsLoaded_Ljava_util_ArrayList_Handler")]
		public abstract void NotifyDisplayUnitsLoaded (IList<global::Com.Evvador.Android.Sdk.Displayunits.Model.EvvaDorDisplayUnit> p0);

		static Delegate? cb_notifyUserProfileInitialized_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetNotifyUserProfileInitialized_Ljava_lang_String_Handler ()
		{
			if (cb_notifyUserProfileInitialized_Ljava_lang_String_ is null)
				cb_notifyUserProfileInitialized_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_NotifyUserProfileInitialized_Ljava_lang_String_);
			return cb_notifyUserProfileInitialized_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridge for notifyUserProfileInitialized, which takes one java.lang.String.
		/// </summary>
		static void n_NotifyUserProfileInitialized_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.GetString copies the Java string's characters into a .NET string.
			// DoNotTransfer keeps the JNI frame as the owner of the string reference.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// As with the display-unit list, the ! adds no run-time check, so a null string from
			// Java reaches the override as null.
			__this.NotifyUserProfileInitialized (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract hook that receives the string argument of the Java notifyUserProfileInitialized
		/// call.
		/// </summary>
		[Register ("notifyUserProfileInitialized", "(Ljava/lang/String;)V", "GetNotifyUserProfileInitialized_Ljava_lang_String_Handler")]
		public abstract void NotifyUserProfileInitialized (string p0);

		static Delegate? cb_registerPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_;
#pragma warning disable 0169
		static Delegate GetRegisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_Handler ()
		{
			if (cb_registerPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ is null)
				cb_registerPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_);
			return cb_registerPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_;
		}

		/// <summary>
		/// Bridge for registerPushPermissionResponseListener. It wraps the listener as
		/// IPushPermissionResponseListener and forwards it to the subclass.
		/// </summary>
		static void n_RegisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterPushPermissionResponseListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract registration method. How a listener registered here relates to
		/// PushPermissionResponseListenerList is left to the subclass.
		/// </summary>
		[Register ("registerPushPermissionResponseListener", "(Lcom/evvador/android/sdk/PushPermissionResponseListener;)V", "GetRegisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_Handler")]
		public abstract void RegisterPushPermissionResponseListener (global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener? p0);

		static Delegate? cb_removeChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_;
#pragma warning disable 0169
		static Delegate GetRemoveChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_Handler ()
		{
			if (cb_removeChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ is null)
				cb_removeChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_);
			return cb_removeChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_;
		}

		/// <summary>
		/// Bridge for removeChangeUserCallback. It mirrors the add bridge: the callback is wrapped
		/// without owning it and handed to the subclass.
		/// </summary>
		static void n_RemoveChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveChangeUserCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract removal counterpart of AddChangeUserCallback. It receives null if Java passes
		/// null.
		/// </summary>
		[Register ("removeChangeUserCallback", "(Lcom/evvador/android/sdk/login/ChangeUserCallback;)V", "GetRemoveChangeUserCallback_Lcom_evvador_android_sdk_login_ChangeUserCallback_Handler")]
		public abstract void RemoveChangeUserCallback (global::Com.Evvador.Android.Sdk.Login.IChangeUserCallback? p0);

		static Delegate? cb_setDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_;
#pragma warning disable 0169
		static Delegate GetSetDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_Handler ()
		{
			if (cb_setDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_ is null)
				cb_setDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_);
			return cb_setDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_;
		}

		/// <summary>
		/// Bridge for setDisplayUnitListener. It wraps the reference as IDisplayUnitListener and
		/// calls the abstract method.
		/// </summary>
		static void n_SetDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDisplayUnitListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The display-unit listener is set through a method, not a property, and this class has no
		/// getter for it. The DisplayUnit event installs its implementor through this method and
		/// clears it by passing null.
		/// </summary>
		[Register ("setDisplayUnitListener", "(Lcom/evvador/android/sdk/displayunits/DisplayUnitListener;)V", "GetSetDisplayUnitListener_Lcom_evvador_android_sdk_displayunits_DisplayUnitListener_Handler")]
		public abstract void SetDisplayUnitListener (global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListener? p0);

		static Delegate? cb_unregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_;
#pragma warning disable 0169
		static Delegate GetUnregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_Handler ()
		{
			if (cb_unregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ is null)
				cb_unregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_);
			return cb_unregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_;
		}

		static void n_UnregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterPushPermissionResponseListener (p0);
		}
#pragma warning restore 0169

		[Register ("unregisterPushPermissionResponseListener", "(Lcom/evvador/android/sdk/PushPermissionResponseListener;)V", "GetUnregisterPushPermissionResponseListener_Lcom_evvador_android_sdk_PushPermissionResponseListener_Handler")]
		public abstract void UnregisterPushPermissionResponseListener (global::Com.Evvador.Android.Sdk.IPushPermissionResponseListener? p0);

		// This event is actually setting one of multiple members of interface.
		public event EventHandler<global::Com.Evvador.Android.Sdk.Displayunits.DisplayUnitEventArgs> DisplayUnit {
			// EventHelper checks weak_implementor_SetDisplayUnitListener. When it holds no
			// implementor, EventHelper builds one with __CreateIDisplayUnitListenerImplementor,
			// passes it to SetDisplayUnitListener and keeps a weak reference to it. The last
			// lambda then adds value to that implementor's Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListener, global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor>(
					ref weak_implementor_SetDisplayUnitListener,
					__CreateIDisplayUnitListenerImplementor,
					SetDisplayUnitListener,
					(global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor __h) => __h.Handler += value);
			}

			// Takes value off the implementor's Handler. Once __IsEmpty reports that no handlers
			// remain, EventHelper runs the unset lambda, which clears the listener with
			// SetDisplayUnitListener(null).
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListener, global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor>(
					ref weak_implementor_SetDisplayUnitListener,
					global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListener __v) => SetDisplayUnitListener (null),
					(global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor __h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Held weakly so that this manager's own field does not keep the implementor alive. Only
		/// the DisplayUnit event uses this field.
		/// </summary>
		WeakReference? weak_implementor_SetDisplayUnitListener;

		/// <summary>
		/// Factory that EventHelper calls when the DisplayUnit event needs a new implementor. The
		/// implementor is constructed with this manager.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor __CreateIDisplayUnitListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerImplementor (this);
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler<global::Com.Evvador.Android.Sdk.Network.BatchEventArgs> Batch {
			// Unlike DisplayUnit, which goes through a method, this event installs its implementor
			// by assigning BatchListener, so the subclass's property setter receives it.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Network.IBatchListener, global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor>(
					ref weak_implementor___SetBatchListener,
					__CreateIBatchListenerImplementor,
					(global::Com.Evvador.Android.Sdk.Network.IBatchListener __v) => BatchListener = __v,
					(global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor __h) => __h.Handler += value);
			}

			// When the implementor empties, this assigns null to BatchListener. That discards
			// whatever listener the property holds at that moment, whether this event put it there
			// or not.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Network.IBatchListener, global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor>(
					ref weak_implementor___SetBatchListener,
					global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.Network.IBatchListener __v) => BatchListener = null,
					(global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor __h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Weak handle to the implementor that the Batch event created, used to find it again on
		/// later adds and removes.
		/// </summary>
		WeakReference? weak_implementor___SetBatchListener;

		/// <summary>
		/// Factory for the Batch event's implementor, built around this manager.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor __CreateIBatchListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Network.IBatchListenerImplementor (this);
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler<FailureFlushEventArgs> FailureFlush {
			// Installs a FailureFlush implementor through the FailureFlushListener property on the
			// first add, then adds value to its Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.IFailureFlushListener, global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor>(
					ref weak_implementor___SetFailureFlushListener,
					__CreateIFailureFlushListenerImplementor,
					(global::Com.Evvador.Android.Sdk.IFailureFlushListener __v) => FailureFlushListener = __v,
					(global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor __h) => __h.Handler += value);
			}

			// Removes value, and once the implementor is empty, sets FailureFlushListener to null.
			// Any listener assigned to that property directly is dropped at that point as well.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.IFailureFlushListener, global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor>(
					ref weak_implementor___SetFailureFlushListener,
					global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.IFailureFlushListener __v) => FailureFlushListener = null,
					(global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor __h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Weak handle to the FailureFlush implementor.
		/// </summary>
		WeakReference? weak_implementor___SetFailureFlushListener;

		/// <summary>
		/// Factory for the FailureFlush implementor.
		/// </summary>
		global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor __CreateIFailureFlushListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.IFailureFlushListenerImplementor (this);
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler FeatureFlag {
			// The event itself is not marked Obsolete, but it reaches Java only through
			// FeatureFlagListener, whose bridge members are. Its handlers are plain EventHandler
			// delegates.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener, global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor>(
					ref weak_implementor___SetFeatureFlagListener,
					__CreateICTFeatureFlagsListenerImplementor,
					(global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener __v) => FeatureFlagListener = __v,
					(global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor __h) => __h.Handler += value);
			}

			// Removes value from the feature-flag implementor. When no handlers are left,
			// FeatureFlagListener is reset to null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener, global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor>(
					ref weak_implementor___SetFeatureFlagListener,
					global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener __v) => FeatureFlagListener = null,
					(global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor __h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Weak handle to the FeatureFlag implementor.
		/// </summary>
		WeakReference? weak_implementor___SetFeatureFlagListener;

		/// <summary>
		/// Factory for the feature-flag implementor.
		/// </summary>
		global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor __CreateICTFeatureFlagsListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerImplementor (this);
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler<InAppNotificationButtonEventArgs> InAppNotificationButton {
			// On the first add, creates the button-listener implementor and assigns it to
			// InAppNotificationButtonListener, then adds value to its Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener, global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor>(
					ref weak_implementor___SetInAppNotificationButtonListener,
					__CreateIInAppNotificationButtonListenerImplementor,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener __v) => InAppNotificationButtonListener = __v,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor __h) => __h.Handler += value);
			}

			// Removes value from the button-listener implementor and clears
			// InAppNotificationButtonListener once __IsEmpty says nothing is left.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener, global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor>(
					ref weak_implementor___SetInAppNotificationButtonListener,
					global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener __v) => InAppNotificationButtonListener = null,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor __h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Weak handle to the InAppNotificationButton implementor.
		/// </summary>
		WeakReference? weak_implementor___SetInAppNotificationButtonListener;

		/// <summary>
		/// Factory for the button-listener implementor.
		/// </summary>
		global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor __CreateIInAppNotificationButtonListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerImplementor (this);
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler<BeforeShowEventArgs> BeforeShow {
			// BeforeShow, Dismissed and Show share
			// weak_implementor___SetInAppNotificationListener. All three therefore put their
			// handlers on one implementor, each in its own handler field. Whichever of them is
			// added first installs that implementor as InAppNotificationListener.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
					ref weak_implementor___SetInAppNotificationListener,
					__CreateIInAppNotificationListenerImplementor,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListener __v) => InAppNotificationListener = __v,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor __h) => __h.BeforeShowHandler += value);
			}

			// Takes value off BeforeShowHandler only. Whether this clears
			// InAppNotificationListener depends on what __IsEmpty counts across the three handler
			// fields of the shared implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
					ref weak_implementor___SetInAppNotificationListener,
					global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListener __v) => InAppNotificationListener = null,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor __h) => __h.BeforeShowHandler -= value);
			}
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler<DismissedEventArgs> Dismissed {
			// Adds value to OnDismissedHandler of the shared implementor. If BeforeShow or Show
			// already created that implementor, no new listener is assigned.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
					ref weak_implementor___SetInAppNotificationListener,
					__CreateIInAppNotificationListenerImplementor,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListener __v) => InAppNotificationListener = __v,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor __h) => __h.OnDismissedHandler += value);
			}

			// Removes value from OnDismissedHandler. The listener is cleared only if the shared
			// implementor then reports itself empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
					ref weak_implementor___SetInAppNotificationListener,
					global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListener __v) => InAppNotificationListener = null,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor __h) => __h.OnDismissedHandler -= value);
			}
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler<ShowEventArgs> Show {
			// Adds value to OnShowHandler. It reuses the implementor that BeforeShow or Dismissed
			// may have created, or creates and installs one if none exists.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
					ref weak_implementor___SetInAppNotificationListener,
					__CreateIInAppNotificationListenerImplementor,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListener __v) => InAppNotificationListener = __v,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor __h) => __h.OnShowHandler += value);
			}

			// Removes value from OnShowHandler. The same emptiness check as for the other two
			// events decides whether InAppNotificationListener is set to null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.IInAppNotificationListener, global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor>(
					ref weak_implementor___SetInAppNotificationListener,
					global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListener __v) => InAppNotificationListener = null,
					(global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor __h) => __h.OnShowHandler -= value);
			}
		}

		/// <summary>
		/// Single weak handle shared by the BeforeShow, Dismissed and Show events, so all three see
		/// the same implementor.
		/// </summary>
		WeakReference? weak_implementor___SetInAppNotificationListener;

		/// <summary>
		/// Factory used by whichever of the three in-app notification events needs the implementor
		/// first.
		/// </summary>
		global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor __CreateIInAppNotificationListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.IInAppNotificationListenerImplementor (this);
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler InboxDidInitialize {
			// InboxDidInitialize and InboxMessagesDidUpdate share
			// weak_implementor___SetInboxListener. The first add of either installs one
			// implementor as InboxListener.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.ICTInboxListener, global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor>(
					ref weak_implementor___SetInboxListener,
					__CreateICTInboxListenerImplementor,
					(global::Com.Evvador.Android.Sdk.ICTInboxListener __v) => InboxListener = __v,
					(global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor __h) => __h.InboxDidInitializeHandler += value);
			}

			// Removes value from InboxDidInitializeHandler. InboxListener becomes null only when
			// the shared implementor reports itself empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.ICTInboxListener, global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor>(
					ref weak_implementor___SetInboxListener,
					global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.ICTInboxListener __v) => InboxListener = null,
					(global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor __h) => __h.InboxDidInitializeHandler -= value);
			}
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler InboxMessagesDidUpdate {
			// Adds value to InboxMessagesDidUpdateHandler on the implementor shared with
			// InboxDidInitialize.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.ICTInboxListener, global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor>(
					ref weak_implementor___SetInboxListener,
					__CreateICTInboxListenerImplementor,
					(global::Com.Evvador.Android.Sdk.ICTInboxListener __v) => InboxListener = __v,
					(global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor __h) => __h.InboxMessagesDidUpdateHandler += value);
			}

			// Removes value from InboxMessagesDidUpdateHandler, under the same shared emptiness
			// check as the other inbox event.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.ICTInboxListener, global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor>(
					ref weak_implementor___SetInboxListener,
					global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.ICTInboxListener __v) => InboxListener = null,
					(global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor __h) => __h.InboxMessagesDidUpdateHandler -= value);
			}
		}

		/// <summary>
		/// Weak handle shared by both inbox events.
		/// </summary>
		WeakReference? weak_implementor___SetInboxListener;

		/// <summary>
		/// Factory for the inbox-listener implementor.
		/// </summary>
		global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor __CreateICTInboxListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.ICTInboxListenerImplementor (this);
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler<global::Com.Evvador.Android.Sdk.Interfaces.InitEvvaDorIDEventArgs> InitEvvaDorID {
			// The InitEvvaDorID event takes over OnInitEvvaDorIDListener while it has handlers. The
			// first add replaces any listener that was assigned directly.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener, global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor>(
					ref weak_implementor___SetOnInitEvvaDorIDListener,
					__CreateIOnInitEvvaDorIDListenerImplementor,
					(global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener __v) => OnInitEvvaDorIDListener = __v,
					(global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor __h) => __h.Handler += value);
			}

			// Removes value from the implementor's Handler. When it empties,
			// OnInitEvvaDorIDListener is set to null, which also drops any listener assigned to it
			// in the meantime.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener, global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor>(
					ref weak_implementor___SetOnInitEvvaDorIDListener,
					global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener __v) => OnInitEvvaDorIDListener = null,
					(global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor __h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Weak handle to the implementor that the InitEvvaDorID event created.
		/// </summary>
		WeakReference? weak_implementor___SetOnInitEvvaDorIDListener;

		/// <summary>
		/// Factory for the ID-init listener implementor.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor __CreateIOnInitEvvaDorIDListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerImplementor (this);
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler Activated {
			// Activated, Fetched and Init share weak_implementor___SetProductConfigListener. The
			// first add among them assigns one implementor to ProductConfigListener, and this one
			// adds value to OnActivatedHandler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
					ref weak_implementor___SetProductConfigListener,
					__CreateICTProductConfigListenerImplementor,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener __v) => ProductConfigListener = __v,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor __h) => __h.OnActivatedHandler += value);
			}

			// Removes value from OnActivatedHandler. ProductConfigListener is cleared only if the
			// shared implementor then reports itself empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
					ref weak_implementor___SetProductConfigListener,
					global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener __v) => ProductConfigListener = null,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor __h) => __h.OnActivatedHandler -= value);
			}
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler Fetched {
			// Adds value to OnFetchedHandler of the product-config implementor shared with
			// Activated and Init.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
					ref weak_implementor___SetProductConfigListener,
					__CreateICTProductConfigListenerImplementor,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener __v) => ProductConfigListener = __v,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor __h) => __h.OnFetchedHandler += value);
			}

			// Removes value from OnFetchedHandler, under the same shared emptiness check.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
					ref weak_implementor___SetProductConfigListener,
					global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener __v) => ProductConfigListener = null,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor __h) => __h.OnFetchedHandler -= value);
			}
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler Init {
			// Adds value to OnInitHandler of the shared product-config implementor, creating and
			// installing it if neither other event has done so.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
					ref weak_implementor___SetProductConfigListener,
					__CreateICTProductConfigListenerImplementor,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener __v) => ProductConfigListener = __v,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor __h) => __h.OnInitHandler += value);
			}

			// Removes value from OnInitHandler. The listener stays assigned while Activated or
			// Fetched handlers keep the implementor from being empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor>(
					ref weak_implementor___SetProductConfigListener,
					global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener __v) => ProductConfigListener = null,
					(global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor __h) => __h.OnInitHandler -= value);
			}
		}

		/// <summary>
		/// Weak handle shared by the three product-config events.
		/// </summary>
		WeakReference? weak_implementor___SetProductConfigListener;

		/// <summary>
		/// Factory for the product-config implementor.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor __CreateICTProductConfigListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerImplementor (this);
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.Amp.CTPushAmpEventArgs> PushAmp {
			// Creates the push-amp implementor on the first add, assigns it to PushAmpListener and
			// adds value to its Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener, global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor>(
					ref weak_implementor___SetPushAmpListener,
					__CreateICTPushAmpListenerImplementor,
					(global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener __v) => PushAmpListener = __v,
					(global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor __h) => __h.Handler += value);
			}

			// Removes value and, once no handlers remain, sets PushAmpListener to null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener, global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor>(
					ref weak_implementor___SetPushAmpListener,
					global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener __v) => PushAmpListener = null,
					(global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor __h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Weak handle to the PushAmp implementor.
		/// </summary>
		WeakReference? weak_implementor___SetPushAmpListener;

		/// <summary>
		/// Factory for the push-amp implementor.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor __CreateICTPushAmpListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerImplementor (this);
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.CTPushNotificationEventArgs> PushNotification {
			// Creates the push-notification implementor on the first add, assigns it to
			// PushNotificationListener and adds value to its Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener, global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor>(
					ref weak_implementor___SetPushNotificationListener,
					__CreateICTPushNotificationListenerImplementor,
					(global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener __v) => PushNotificationListener = __v,
					(global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor __h) => __h.Handler += value);
			}

			// Removes value and resets PushNotificationListener to null when the implementor is
			// empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener, global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor>(
					ref weak_implementor___SetPushNotificationListener,
					global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener __v) => PushNotificationListener = null,
					(global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor __h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Weak handle to the PushNotification implementor.
		/// </summary>
		WeakReference? weak_implementor___SetPushNotificationListener;

		/// <summary>
		/// Factory for the push-notification implementor.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor __CreateICTPushNotificationListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerImplementor (this);
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler<global::Com.Evvador.Android.Sdk.Interfaces.SCDomainAvailableEventArgs> SCDomainAvailable {
			// SCDomainAvailable and SCDomainUnavailable share
			// weak_implementor___SetSCDomainListener. This add installs the shared implementor as
			// SCDomainListener if it does not exist yet, then adds value to
			// OnSCDomainAvailableHandler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener, global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor>(
					ref weak_implementor___SetSCDomainListener,
					__CreateISCDomainListenerImplementor,
					(global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener __v) => SCDomainListener = __v,
					(global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor __h) => __h.OnSCDomainAvailableHandler += value);
			}

			// Removes value from OnSCDomainAvailableHandler. SCDomainListener is cleared only if
			// the shared implementor then reports itself empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener, global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor>(
					ref weak_implementor___SetSCDomainListener,
					global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener __v) => SCDomainListener = null,
					(global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor __h) => __h.OnSCDomainAvailableHandler -= value);
			}
		}

		// This event is actually setting one of multiple members of interface.
		public event EventHandler SCDomainUnavailable {
			// Adds value to OnSCDomainUnavailableHandler on the implementor shared with
			// SCDomainAvailable.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener, global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor>(
					ref weak_implementor___SetSCDomainListener,
					__CreateISCDomainListenerImplementor,
					(global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener __v) => SCDomainListener = __v,
					(global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor __h) => __h.OnSCDomainUnavailableHandler += value);
			}

			// Removes value from OnSCDomainUnavailableHandler, under the same shared emptiness
			// check.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener, global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor>(
					ref weak_implementor___SetSCDomainListener,
					global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor.__IsEmpty,
					(global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener __v) => SCDomainListener = null,
					(global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor __h) => __h.OnSCDomainUnavailableHandler -= value);
			}
		}

		/// <summary>
		/// Weak handle shared by both SC domain events.
		/// </summary>
		WeakReference? weak_implementor___SetSCDomainListener;

		/// <summary>
		/// Factory for the SC domain listener implementor, built around this manager.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor __CreateISCDomainListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerImplementor (this);
		}
	}
}
