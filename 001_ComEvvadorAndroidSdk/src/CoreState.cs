/*
 * Lets managed code read and replace the component objects held by a Java-side instance, by
 * calling that instance's Java getter and setter methods over JNI. Every accessor relies on the
 * shared static _members: each getter passes a "name.signature" key to invoke the Java method and
 * wraps the returned local reference as a managed peer, and each setter packs the value's handle
 * into a one-slot argument buffer before calling the Java setter. In the reverse direction, each
 * Java method has a lazily created delegate and a static n_ callback. When Java calls a method
 * that a managed subclass overrides, the callback finds the managed peer and runs its virtual
 * property, so Java sees the override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/CoreState", DoNotGenerateAcw=true)]
	public class CoreState : global::Java.Lang.Object {
		/// <summary>
		/// Binds the JNI class name in the Register attribute to this managed type and caches
		/// method IDs looked up by the "name.signature" keys used below. The class name here and in
		/// Register must be identical, or method lookups resolve against the wrong Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/CoreState", typeof (CoreState));

		/// <summary>
		/// Raw jclass handle for the bound Java class, taken from _members so the class is resolved
		/// once per process. It is internal, so it can be used only inside this assembly, and the
		/// handle is not a reference the caller owns or deletes.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The base Java.Lang.Object uses this to resolve calls against this Java class rather
			// than java.lang.Object. Without the override, calls made through base-class helpers
			// would look up methods on the wrong class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this marks the Java class where this binding stops. For
			// an instance whose managed type is a subclass, calls can go non-virtually to the Java
			// implementation instead of coming back into a managed override.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass. An instance whose GetType() differs from this
			// type is treated as a managed subclass when choosing between virtual and non-virtual
			// dispatch.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The class declares only this constructor, so managed code wraps Java objects that
		/// already exist rather than creating new Java instances. The transfer flag tells the base
		/// class whether it takes ownership of javaReference (TransferLocalRef or
		/// TransferGlobalRef) or must add its own reference (DoNotTransfer).
		/// </summary>
		protected CoreState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate passed to JNI for getActivityLifeCycleManager. Keeping it in a static
		/// field keeps it reachable, so the garbage collector cannot reclaim it while Java can
		/// still call through it.
		/// </summary>
		static Delegate cb_getActivityLifeCycleManager;
		/// <summary>
		/// Named as the third argument of the getter's Register attribute. The runtime looks it up
		/// by that string when it registers native methods for a Java type whose managed subclass
		/// overrides the getter, so renaming this method without updating the string breaks that
		/// registration.
		/// </summary>
		static Delegate GetGetActivityLifeCycleManagerHandler ()
		{
			// The delegate is built only on the first request, and every later request returns the
			// cached one. CreateDelegate wraps n_GetActivityLifeCycleManager so that a managed
			// exception thrown inside it goes to the runtime's unhandled-exception handling
			// instead of unwinding through JNI frames.
			if (cb_getActivityLifeCycleManager == null)
				cb_getActivityLifeCycleManager = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetActivityLifeCycleManager));
			return cb_getActivityLifeCycleManager;
		}

		/// <summary>
		/// Entry point Java calls when getActivityLifeCycleManager reaches a managed override. The
		/// jnienv and native__this arguments are local references owned by the JNI call frame, and
		/// the return value is a new local reference that Java takes over.
		/// </summary>
		static IntPtr n_GetActivityLifeCycleManager (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because JNI owns native__this for the length of the call.
			// Taking ownership here would delete a reference the frame still expects to release
			// itself.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, which runs a managed override if one exists, and hands
			// back a fresh local reference to the result's Java object. A null result becomes
			// IntPtr.Zero, which Java receives as null.
			return JNIEnv.ToLocalJniHandle (__this.ActivityLifeCycleManager);
		}

		/// <summary>
		/// Typed as Java.Lang.Object because the Java method's signature returns java.lang.Object.
		/// Callers that expect a more specific Java type must convert the result with JavaCast
		/// rather than a plain C# cast, because the returned wrapper is a plain Java.Lang.Object.
		/// </summary>
		public virtual unsafe global::Java.Lang.Object ActivityLifeCycleManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getActivityLifeCycleManager' and count(parameter)=0]"
			[Register ("getActivityLifeCycleManager", "()Ljava/lang/Object;", "GetGetActivityLifeCycleManagerHandler")]
			get {
				// The key must match both the Java method name and its JNI signature exactly, or
				// the lookup fails when the getter first runs. TransferLocalRef hands the returned
				// local reference to GetObject, which deletes it after wrapping; a null Java
				// result becomes a null managed value.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getActivityLifeCycleManager.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getAnalyticsManager callback. It stays reachable for the process
		/// lifetime in the same way as the other cb_ fields.
		/// </summary>
		static Delegate cb_getAnalyticsManager;
		/// <summary>
		/// Named by the getter's Register attribute on AnalyticsManager. The getter and the setter
		/// each have their own handler method and their own cached delegate.
		/// </summary>
		static Delegate GetGetAnalyticsManagerHandler ()
		{
			if (cb_getAnalyticsManager == null)
				cb_getAnalyticsManager = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAnalyticsManager));
			return cb_getAnalyticsManager;
		}

		/// <summary>
		/// Runs when Java invokes getAnalyticsManager on an object backed by a managed subclass. It
		/// forwards to the virtual property so an override decides the result.
		/// </summary>
		static IntPtr n_GetAnalyticsManager (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null AnalyticsManager becomes IntPtr.Zero, so Java sees null. Any other value is
			// returned as a new local reference that the JNI frame releases when the call returns.
			return JNIEnv.ToLocalJniHandle (__this.AnalyticsManager);
		}

		/// <summary>
		/// Cached delegate for the one-argument setter callback. Its delegate type,
		/// _JniMarshal_PPL_V, takes an extra IntPtr argument and returns nothing, which matches
		/// n_SetAnalyticsManager_Lcom_evvador_android_sdk_AnalyticsManager_.
		/// </summary>
		static Delegate cb_setAnalyticsManager_Lcom_evvador_android_sdk_AnalyticsManager_;
		/// <summary>
		/// Named by the setter's Register attribute. The long method name carries the Java
		/// parameter type, so the getter handler and setter handler cannot collide by name.
		/// </summary>
		static Delegate GetSetAnalyticsManager_Lcom_evvador_android_sdk_AnalyticsManager_Handler ()
		{
			// Built once on first use. It wraps the setter callback with the same exception
			// handling as the getter delegates.
			if (cb_setAnalyticsManager_Lcom_evvador_android_sdk_AnalyticsManager_ == null)
				cb_setAnalyticsManager_Lcom_evvador_android_sdk_AnalyticsManager_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetAnalyticsManager_Lcom_evvador_android_sdk_AnalyticsManager_));
			return cb_setAnalyticsManager_Lcom_evvador_android_sdk_AnalyticsManager_;
		}

		/// <summary>
		/// Runs when Java calls setAnalyticsManager on an object backed by a managed subclass.
		/// native_analyticsManager is the Java argument, still owned by the JNI frame.
		/// </summary>
		static void n_SetAnalyticsManager_Lcom_evvador_android_sdk_AnalyticsManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_analyticsManager)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming argument without taking ownership, because the JNI frame releases
			// it. A null Java argument arrives as IntPtr.Zero and becomes a null managed value.
			var analyticsManager = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (native_analyticsManager, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property runs a managed override first. If that
			// override calls base, the base setter below calls the Java setter again, this time as
			// a non-virtual call to the Java implementation.
			__this.AnalyticsManager = analyticsManager;
		}

		/// <summary>
		/// One of the properties that can be both read and replaced. Each access crosses into Java,
		/// so a value read twice may differ if Java code changed it in between.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.AnalyticsManager AnalyticsManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getAnalyticsManager' and count(parameter)=0]"
			[Register ("getAnalyticsManager", "()Lcom/evvador/android/sdk/AnalyticsManager;", "GetGetAnalyticsManagerHandler")]
			get {
				// Returns null when the Java getter returns null. The key and the Register
				// signature describe the same Java method, so a change to one must be matched in
				// the other.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAnalyticsManager.()Lcom/evvador/android/sdk/AnalyticsManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setAnalyticsManager' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.AnalyticsManager']]"
			[Register ("setAnalyticsManager", "(Lcom/evvador/android/sdk/AnalyticsManager;)V", "GetSetAnalyticsManager_Lcom_evvador_android_sdk_AnalyticsManager_Handler")]
			set {
				// Same "name.signature" form as the getter keys. _members uses it to cache the
				// Java method ID after the first lookup.
				const string __id = "setAnalyticsManager.(Lcom/evvador/android/sdk/AnalyticsManager;)V";
				try {
					// A single-element argument buffer on the stack. It needs no cleanup and is
					// gone when the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passing null sends a Java null, so the Java setter decides whether clearing
					// the reference is allowed. A non-null value sends its peer's handle without
					// creating a new reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			// Invoked with this as the receiver. The virtual-or-non-virtual choice made for that
			// receiver is what stops a managed override calling base from looping back into
			// itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call has finished. Without it, the
					// managed peer could be finalized after its Handle is read, releasing the
					// reference while Java is still using it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getBaseEventQueueManager. There is no matching setter pair, so this
		/// property is read-only from managed code.
		/// </summary>
		static Delegate cb_getBaseEventQueueManager;
		static Delegate GetGetBaseEventQueueManagerHandler ()
		{
			if (cb_getBaseEventQueueManager == null)
				cb_getBaseEventQueueManager = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBaseEventQueueManager));
			return cb_getBaseEventQueueManager;
		}

		/// <summary>
		/// Lets a managed override of BaseEventQueueManager answer Java callers. A null return
		/// reaches Java as null.
		/// </summary>
		static IntPtr n_GetBaseEventQueueManager (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BaseEventQueueManager);
		}

		/// <summary>
		/// Typed from the events package, matching the JNI signature's events/ path. This property
		/// has only a getter, so replacing the value has to happen on the Java side.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.Events.BaseEventQueueManager BaseEventQueueManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getBaseEventQueueManager' and count(parameter)=0]"
			[Register ("getBaseEventQueueManager", "()Lcom/evvador/android/sdk/events/BaseEventQueueManager;", "GetGetBaseEventQueueManagerHandler")]
			get {
				// A Java null becomes a managed null. The local reference returned by JNI is
				// released by GetObject because of TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.BaseEventQueueManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBaseEventQueueManager.()Lcom/evvador/android/sdk/events/BaseEventQueueManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getCTLockManager. It is kept separate from the setter's delegate
		/// below.
		/// </summary>
		static Delegate cb_getCTLockManager;
		static Delegate GetGetCTLockManagerHandler ()
		{
			if (cb_getCTLockManager == null)
				cb_getCTLockManager = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCTLockManager));
			return cb_getCTLockManager;
		}

		static IntPtr n_GetCTLockManager (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CTLockManager);
		}

		/// <summary>
		/// Cached delegate for setCTLockManager. Like every other setter delegate in this class, it
		/// uses the _JniMarshal_PPL_V shape.
		/// </summary>
		static Delegate cb_setCTLockManager_Lcom_evvador_android_sdk_CTLockManager_;
		static Delegate GetSetCTLockManager_Lcom_evvador_android_sdk_CTLockManager_Handler ()
		{
			if (cb_setCTLockManager_Lcom_evvador_android_sdk_CTLockManager_ == null)
				cb_setCTLockManager_Lcom_evvador_android_sdk_CTLockManager_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCTLockManager_Lcom_evvador_android_sdk_CTLockManager_));
			return cb_setCTLockManager_Lcom_evvador_android_sdk_CTLockManager_;
		}

		/// <summary>
		/// The parameter is named native_CTLockManager, and its wrapper is held in a local named
		/// lockManager. Either way, it is the Java argument handle, owned by the JNI frame.
		/// </summary>
		static void n_SetCTLockManager_Lcom_evvador_android_sdk_CTLockManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_CTLockManager)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var lockManager = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CTLockManager> (native_CTLockManager, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so a managed override sees the Java caller's value
			// before any base call forwards it back to Java.
			__this.CTLockManager = lockManager;
		}

		/// <summary>
		/// Read-write property whose type comes from the same package as this class. Both
		/// directions cross JNI on every access, so nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.CTLockManager CTLockManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getCTLockManager' and count(parameter)=0]"
			[Register ("getCTLockManager", "()Lcom/evvador/android/sdk/CTLockManager;", "GetGetCTLockManagerHandler")]
			get {
				// Wraps the returned reference as the managed CTLockManager type. Null maps to
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CTLockManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCTLockManager.()Lcom/evvador/android/sdk/CTLockManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setCTLockManager' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.CTLockManager']]"
			[Register ("setCTLockManager", "(Lcom/evvador/android/sdk/CTLockManager;)V", "GetSetCTLockManager_Lcom_evvador_android_sdk_CTLockManager_Handler")]
			set {
				const string __id = "setCTLockManager.(Lcom/evvador/android/sdk/CTLockManager;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes IntPtr.Zero, so Java receives null. Otherwise the existing
					// handle is passed, and it stays valid because of the KeepAlive below.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getCallbackManager. This property is read-only from managed code.
		/// </summary>
		static Delegate cb_getCallbackManager;
		static Delegate GetGetCallbackManagerHandler ()
		{
			if (cb_getCallbackManager == null)
				cb_getCallbackManager = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCallbackManager));
			return cb_getCallbackManager;
		}

		static IntPtr n_GetCallbackManager (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CallbackManager);
		}

		/// <summary>
		/// Returns the Java value typed as BaseCallbackManager, matching the JNI signature. A Java
		/// subtype comes back wrapped under this declared type unless a closer managed peer type is
		/// registered for it.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.BaseCallbackManager CallbackManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getCallbackManager' and count(parameter)=0]"
			[Register ("getCallbackManager", "()Lcom/evvador/android/sdk/BaseCallbackManager;", "GetGetCallbackManagerHandler")]
			get {
				// Each read performs one JNI call plus a wrapper lookup. Code on a hot path can
				// hold the result in a local rather than reading the property repeatedly.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.BaseCallbackManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCallbackManager.()Lcom/evvador/android/sdk/BaseCallbackManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getConfig. The getter and setter delegates are built independently,
		/// each when first requested.
		/// </summary>
		static Delegate cb_getConfig;
		static Delegate GetGetConfigHandler ()
		{
			if (cb_getConfig == null)
				cb_getConfig = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetConfig));
			return cb_getConfig;
		}

		static IntPtr n_GetConfig (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Config);
		}

		/// <summary>
		/// Cached delegate for setConfig, whose JNI signature takes an EvvaDorInstanceConfig and
		/// returns void.
		/// </summary>
		static Delegate cb_setConfig_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_;
		static Delegate GetSetConfig_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_Handler ()
		{
			if (cb_setConfig_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_ == null)
				cb_setConfig_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetConfig_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_));
			return cb_setConfig_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_;
		}

		/// <summary>
		/// Forwards a Java setConfig call to the managed virtual property so an override can
		/// observe or replace the value.
		/// </summary>
		static void n_SetConfig_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_config)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var config = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig> (native_config, JniHandleOwnership.DoNotTransfer);
			__this.Config = config;
		}

		/// <summary>
		/// Read-write access to the Java instance's EvvaDorInstanceConfig. Each access reads or
		/// writes the Java-side field through its Java methods.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig Config {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getConfig' and count(parameter)=0]"
			[Register ("getConfig", "()Lcom/evvador/android/sdk/EvvaDorInstanceConfig;", "GetGetConfigHandler")]
			get {
				// A null Java config becomes a null managed value, so callers must check for null
				// before dereferencing.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getConfig.()Lcom/evvador/android/sdk/EvvaDorInstanceConfig;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.EvvaDorInstanceConfig']]"
			[Register ("setConfig", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "GetSetConfig_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_Handler")]
			set {
				const string __id = "setConfig.(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Setting null forwards a Java null. The Java setConfig decides whether that
					// is accepted.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getContext. Context has no setter pair, so managed code can only
		/// read it.
		/// </summary>
		static Delegate cb_getContext;
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetContext));
			return cb_getContext;
		}

		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}

		/// <summary>
		/// The result is the platform's Android.Content.Context wrapper. It is read-only here, and
		/// any change has to come from the Java side.
		/// </summary>
		public virtual unsafe global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				// A Java null context becomes null here. The local reference JNI returns is
				// released by GetObject.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getContext.()Landroid/content/Context;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getControllerManager, kept in its own static field.
		/// </summary>
		static Delegate cb_getControllerManager;
		static Delegate GetGetControllerManagerHandler ()
		{
			if (cb_getControllerManager == null)
				cb_getControllerManager = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetControllerManager));
			return cb_getControllerManager;
		}

		static IntPtr n_GetControllerManager (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ControllerManager);
		}

		/// <summary>
		/// Cached delegate for setControllerManager. It is created only when the runtime asks for
		/// the handler named in the setter's Register attribute.
		/// </summary>
		static Delegate cb_setControllerManager_Lcom_evvador_android_sdk_ControllerManager_;
		static Delegate GetSetControllerManager_Lcom_evvador_android_sdk_ControllerManager_Handler ()
		{
			if (cb_setControllerManager_Lcom_evvador_android_sdk_ControllerManager_ == null)
				cb_setControllerManager_Lcom_evvador_android_sdk_ControllerManager_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetControllerManager_Lcom_evvador_android_sdk_ControllerManager_));
			return cb_setControllerManager_Lcom_evvador_android_sdk_ControllerManager_;
		}

		/// <summary>
		/// Routes a Java setControllerManager call on a managed-subclass instance to the virtual
		/// property.
		/// </summary>
		static void n_SetControllerManager_Lcom_evvador_android_sdk_ControllerManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_controllerManager)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var controllerManager = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (native_controllerManager, JniHandleOwnership.DoNotTransfer);
			__this.ControllerManager = controllerManager;
		}

		/// <summary>
		/// Read-write ControllerManager from the same package as this class. Both the getter and
		/// the setter cross JNI on every use.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.ControllerManager ControllerManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getControllerManager' and count(parameter)=0]"
			[Register ("getControllerManager", "()Lcom/evvador/android/sdk/ControllerManager;", "GetGetControllerManagerHandler")]
			get {
				// Returns null when the Java getter returns null. Otherwise it returns the managed
				// wrapper for the Java object.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getControllerManager.()Lcom/evvador/android/sdk/ControllerManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setControllerManager' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.ControllerManager']]"
			[Register ("setControllerManager", "(Lcom/evvador/android/sdk/ControllerManager;)V", "GetSetControllerManager_Lcom_evvador_android_sdk_ControllerManager_Handler")]
			set {
				const string __id = "setControllerManager.(Lcom/evvador/android/sdk/ControllerManager;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes IntPtr.Zero. The one-slot buffer holds the only
					// argument to the Java setter.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getCoreMetaData. CoreMetaData has only a getter.
		/// </summary>
		static Delegate cb_getCoreMetaData;
		static Delegate GetGetCoreMetaDataHandler ()
		{
			if (cb_getCoreMetaData == null)
				cb_getCoreMetaData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCoreMetaData));
			return cb_getCoreMetaData;
		}

		static IntPtr n_GetCoreMetaData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CoreMetaData);
		}

		/// <summary>
		/// Read-only here. Any changes to the metadata object have to be made through the returned
		/// object's own members or from the Java side.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.CoreMetaData CoreMetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getCoreMetaData' and count(parameter)=0]"
			[Register ("getCoreMetaData", "()Lcom/evvador/android/sdk/CoreMetaData;", "GetGetCoreMetaDataHandler")]
			get {
				// Wraps the returned reference as CoreMetaData, and a Java null becomes a managed
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreMetaData> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCoreMetaData.()Lcom/evvador/android/sdk/CoreMetaData;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getCtProductConfigController. It is read-only from managed code.
		/// </summary>
		static Delegate cb_getCtProductConfigController;
		static Delegate GetGetCtProductConfigControllerHandler ()
		{
			if (cb_getCtProductConfigController == null)
				cb_getCtProductConfigController = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCtProductConfigController));
			return cb_getCtProductConfigController;
		}

		static IntPtr n_GetCtProductConfigController (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CtProductConfigController);
		}

		/// <summary>
		/// Typed from the Product_config namespace, which corresponds to the product_config/
		/// segment of the JNI signature.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController CtProductConfigController {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getCtProductConfigController' and count(parameter)=0]"
			[Register ("getCtProductConfigController", "()Lcom/evvador/android/sdk/product_config/CTProductConfigController;", "GetGetCtProductConfigControllerHandler")]
			get {
				// The key spells the package as product_config, with an underscore, exactly as the
				// Java class path does. Changing it to the managed spelling would break the method
				// lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCtProductConfigController.()Lcom/evvador/android/sdk/product_config/CTProductConfigController;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getDatabaseManager. DatabaseManager has only a getter.
		/// </summary>
		static Delegate cb_getDatabaseManager;
		static Delegate GetGetDatabaseManagerHandler ()
		{
			if (cb_getDatabaseManager == null)
				cb_getDatabaseManager = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDatabaseManager));
			return cb_getDatabaseManager;
		}

		static IntPtr n_GetDatabaseManager (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DatabaseManager);
		}

		/// <summary>
		/// Typed as BaseDatabaseManager from the DB namespace, matching the db/ path in the JNI
		/// signature.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.DB.BaseDatabaseManager DatabaseManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getDatabaseManager' and count(parameter)=0]"
			[Register ("getDatabaseManager", "()Lcom/evvador/android/sdk/db/BaseDatabaseManager;", "GetGetDatabaseManagerHandler")]
			get {
				// A null Java result becomes null. Otherwise the managed wrapper takes over the
				// local reference JNI returned.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.BaseDatabaseManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDatabaseManager.()Lcom/evvador/android/sdk/db/BaseDatabaseManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getDeviceInfo. DeviceInfo is one of the properties with a matching
		/// setter.
		/// </summary>
		static Delegate cb_getDeviceInfo;
		static Delegate GetGetDeviceInfoHandler ()
		{
			if (cb_getDeviceInfo == null)
				cb_getDeviceInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDeviceInfo));
			return cb_getDeviceInfo;
		}

		static IntPtr n_GetDeviceInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DeviceInfo);
		}

		/// <summary>
		/// Cached delegate for setDeviceInfo, built once on first request.
		/// </summary>
		static Delegate cb_setDeviceInfo_Lcom_evvador_android_sdk_DeviceInfo_;
		static Delegate GetSetDeviceInfo_Lcom_evvador_android_sdk_DeviceInfo_Handler ()
		{
			if (cb_setDeviceInfo_Lcom_evvador_android_sdk_DeviceInfo_ == null)
				cb_setDeviceInfo_Lcom_evvador_android_sdk_DeviceInfo_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetDeviceInfo_Lcom_evvador_android_sdk_DeviceInfo_));
			return cb_setDeviceInfo_Lcom_evvador_android_sdk_DeviceInfo_;
		}

		/// <summary>
		/// Converts the Java argument to a managed DeviceInfo without taking ownership, then
		/// forwards it to the virtual setter.
		/// </summary>
		static void n_SetDeviceInfo_Lcom_evvador_android_sdk_DeviceInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceInfo)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var deviceInfo = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DeviceInfo> (native_deviceInfo, JniHandleOwnership.DoNotTransfer);
			__this.DeviceInfo = deviceInfo;
		}

		/// <summary>
		/// Read-write DeviceInfo. Each read returns whatever the Java getter reports at that
		/// moment.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.DeviceInfo DeviceInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getDeviceInfo' and count(parameter)=0]"
			[Register ("getDeviceInfo", "()Lcom/evvador/android/sdk/DeviceInfo;", "GetGetDeviceInfoHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DeviceInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDeviceInfo.()Lcom/evvador/android/sdk/DeviceInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setDeviceInfo' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.DeviceInfo']]"
			[Register ("setDeviceInfo", "(Lcom/evvador/android/sdk/DeviceInfo;)V", "GetSetDeviceInfo_Lcom_evvador_android_sdk_DeviceInfo_Handler")]
			set {
				const string __id = "setDeviceInfo.(Lcom/evvador/android/sdk/DeviceInfo;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null DeviceInfo is sent to Java as null. Any other value's handle stays
					// valid until the call returns, because of the KeepAlive in the finally block.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getEventMediator, which lives in the events package.
		/// </summary>
		static Delegate cb_getEventMediator;
		static Delegate GetGetEventMediatorHandler ()
		{
			if (cb_getEventMediator == null)
				cb_getEventMediator = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetEventMediator));
			return cb_getEventMediator;
		}

		static IntPtr n_GetEventMediator (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EventMediator);
		}

		/// <summary>
		/// Cached delegate for setEventMediator. The field name repeats the events package path
		/// from the JNI parameter type.
		/// </summary>
		static Delegate cb_setEventMediator_Lcom_evvador_android_sdk_events_EventMediator_;
		static Delegate GetSetEventMediator_Lcom_evvador_android_sdk_events_EventMediator_Handler ()
		{
			if (cb_setEventMediator_Lcom_evvador_android_sdk_events_EventMediator_ == null)
				cb_setEventMediator_Lcom_evvador_android_sdk_events_EventMediator_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetEventMediator_Lcom_evvador_android_sdk_events_EventMediator_));
			return cb_setEventMediator_Lcom_evvador_android_sdk_events_EventMediator_;
		}

		/// <summary>
		/// Routes a Java setEventMediator call to the managed virtual property. A Java null
		/// argument arrives as a managed null.
		/// </summary>
		static void n_SetEventMediator_Lcom_evvador_android_sdk_events_EventMediator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventMediator)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var eventMediator = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventMediator> (native_eventMediator, JniHandleOwnership.DoNotTransfer);
			__this.EventMediator = eventMediator;
		}

		/// <summary>
		/// Read-write EventMediator from the Events namespace. It sits in the same package as
		/// BaseEventQueueManager, but only this one can be set from managed code.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.Events.EventMediator EventMediator {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getEventMediator' and count(parameter)=0]"
			[Register ("getEventMediator", "()Lcom/evvador/android/sdk/events/EventMediator;", "GetGetEventMediatorHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventMediator> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEventMediator.()Lcom/evvador/android/sdk/events/EventMediator;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setEventMediator' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.events.EventMediator']]"
			[Register ("setEventMediator", "(Lcom/evvador/android/sdk/events/EventMediator;)V", "GetSetEventMediator_Lcom_evvador_android_sdk_events_EventMediator_Handler")]
			set {
				// This key names the setter with its events/ parameter type. If the key and the
				// Register signature drift apart, the first call fails its method lookup.
				const string __id = "setEventMediator.(Lcom/evvador/android/sdk/events/EventMediator;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getInAppController.
		/// </summary>
		static Delegate cb_getInAppController;
		static Delegate GetGetInAppControllerHandler ()
		{
			if (cb_getInAppController == null)
				cb_getInAppController = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetInAppController));
			return cb_getInAppController;
		}

		static IntPtr n_GetInAppController (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InAppController);
		}

		/// <summary>
		/// Cached delegate for setInAppController, kept separate from the getter's delegate.
		/// </summary>
		static Delegate cb_setInAppController_Lcom_evvador_android_sdk_inapp_InAppController_;
		static Delegate GetSetInAppController_Lcom_evvador_android_sdk_inapp_InAppController_Handler ()
		{
			if (cb_setInAppController_Lcom_evvador_android_sdk_inapp_InAppController_ == null)
				cb_setInAppController_Lcom_evvador_android_sdk_inapp_InAppController_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetInAppController_Lcom_evvador_android_sdk_inapp_InAppController_));
			return cb_setInAppController_Lcom_evvador_android_sdk_inapp_InAppController_;
		}

		/// <summary>
		/// Forwards a Java setInAppController call to the virtual property, wrapping the argument
		/// without taking ownership of it.
		/// </summary>
		static void n_SetInAppController_Lcom_evvador_android_sdk_inapp_InAppController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppController)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var inAppController = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (native_inAppController, JniHandleOwnership.DoNotTransfer);
			__this.InAppController = inAppController;
		}

		/// <summary>
		/// Read-write InAppController from the Inapp namespace. The JNI signature spells this
		/// package as inapp, in lowercase.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.Inapp.InAppController InAppController {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getInAppController' and count(parameter)=0]"
			[Register ("getInAppController", "()Lcom/evvador/android/sdk/inapp/InAppController;", "GetGetInAppControllerHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getInAppController.()Lcom/evvador/android/sdk/inapp/InAppController;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setInAppController' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.inapp.InAppController']]"
			[Register ("setInAppController", "(Lcom/evvador/android/sdk/inapp/InAppController;)V", "GetSetInAppController_Lcom_evvador_android_sdk_inapp_InAppController_Handler")]
			set {
				const string __id = "setInAppController.(Lcom/evvador/android/sdk/inapp/InAppController;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null controller becomes a Java null. Otherwise the existing handle is
					// passed through without creating a new reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getLocalDataStore.
		/// </summary>
		static Delegate cb_getLocalDataStore;
		static Delegate GetGetLocalDataStoreHandler ()
		{
			if (cb_getLocalDataStore == null)
				cb_getLocalDataStore = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLocalDataStore));
			return cb_getLocalDataStore;
		}

		static IntPtr n_GetLocalDataStore (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LocalDataStore);
		}

		/// <summary>
		/// Cached delegate for setLocalDataStore, built only when the runtime asks for its handler.
		/// </summary>
		static Delegate cb_setLocalDataStore_Lcom_evvador_android_sdk_LocalDataStore_;
		static Delegate GetSetLocalDataStore_Lcom_evvador_android_sdk_LocalDataStore_Handler ()
		{
			if (cb_setLocalDataStore_Lcom_evvador_android_sdk_LocalDataStore_ == null)
				cb_setLocalDataStore_Lcom_evvador_android_sdk_LocalDataStore_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetLocalDataStore_Lcom_evvador_android_sdk_LocalDataStore_));
			return cb_setLocalDataStore_Lcom_evvador_android_sdk_LocalDataStore_;
		}

		/// <summary>
		/// Wraps the Java argument as LocalDataStore and assigns it through the virtual setter, so
		/// any managed override runs.
		/// </summary>
		static void n_SetLocalDataStore_Lcom_evvador_android_sdk_LocalDataStore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localDataStore)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var localDataStore = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.LocalDataStore> (native_localDataStore, JniHandleOwnership.DoNotTransfer);
			__this.LocalDataStore = localDataStore;
		}

		/// <summary>
		/// Read-write LocalDataStore from the same package as this class. Nothing is cached on the
		/// managed side, so every access calls Java.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.LocalDataStore LocalDataStore {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getLocalDataStore' and count(parameter)=0]"
			[Register ("getLocalDataStore", "()Lcom/evvador/android/sdk/LocalDataStore;", "GetGetLocalDataStoreHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.LocalDataStore> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLocalDataStore.()Lcom/evvador/android/sdk/LocalDataStore;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setLocalDataStore' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.LocalDataStore']]"
			[Register ("setLocalDataStore", "(Lcom/evvador/android/sdk/LocalDataStore;)V", "GetSetLocalDataStore_Lcom_evvador_android_sdk_LocalDataStore_Handler")]
			set {
				const string __id = "setLocalDataStore.(Lcom/evvador/android/sdk/LocalDataStore;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// null is sent as Java null. The Java setter decides whether clearing the
					// store reference is allowed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getLoginController.
		/// </summary>
		static Delegate cb_getLoginController;
		static Delegate GetGetLoginControllerHandler ()
		{
			if (cb_getLoginController == null)
				cb_getLoginController = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLoginController));
			return cb_getLoginController;
		}

		static IntPtr n_GetLoginController (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LoginController);
		}

		/// <summary>
		/// Cached delegate for setLoginController. The field name carries the login package path
		/// from the JNI parameter type.
		/// </summary>
		static Delegate cb_setLoginController_Lcom_evvador_android_sdk_login_LoginController_;
		static Delegate GetSetLoginController_Lcom_evvador_android_sdk_login_LoginController_Handler ()
		{
			if (cb_setLoginController_Lcom_evvador_android_sdk_login_LoginController_ == null)
				cb_setLoginController_Lcom_evvador_android_sdk_login_LoginController_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetLoginController_Lcom_evvador_android_sdk_login_LoginController_));
			return cb_setLoginController_Lcom_evvador_android_sdk_login_LoginController_;
		}

		/// <summary>
		/// Routes a Java setLoginController call to the managed virtual property. The argument
		/// handle stays owned by the JNI frame.
		/// </summary>
		static void n_SetLoginController_Lcom_evvador_android_sdk_login_LoginController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_loginController)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var loginController = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginController> (native_loginController, JniHandleOwnership.DoNotTransfer);
			__this.LoginController = loginController;
		}

		/// <summary>
		/// Read-write LoginController from the Login namespace, matching the login/ segment of both
		/// JNI signatures.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.Login.LoginController LoginController {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getLoginController' and count(parameter)=0]"
			[Register ("getLoginController", "()Lcom/evvador/android/sdk/login/LoginController;", "GetGetLoginControllerHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginController> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLoginController.()Lcom/evvador/android/sdk/login/LoginController;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setLoginController' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.login.LoginController']]"
			[Register ("setLoginController", "(Lcom/evvador/android/sdk/login/LoginController;)V", "GetSetLoginController_Lcom_evvador_android_sdk_login_LoginController_Handler")]
			set {
				const string __id = "setLoginController.(Lcom/evvador/android/sdk/login/LoginController;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			// Java receives the new value only after this call returns. A failure in the Java
			// setter surfaces in managed code as an exception, and the finally block still runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getMainLooperHandler.
		/// </summary>
		static Delegate cb_getMainLooperHandler;
		static Delegate GetGetMainLooperHandlerHandler ()
		{
			if (cb_getMainLooperHandler == null)
				cb_getMainLooperHandler = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMainLooperHandler));
			return cb_getMainLooperHandler;
		}

		static IntPtr n_GetMainLooperHandler (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MainLooperHandler);
		}

		/// <summary>
		/// Cached delegate for setMainLooperHandler. The handler type lives in the task package.
		/// </summary>
		static Delegate cb_setMainLooperHandler_Lcom_evvador_android_sdk_task_MainLooperHandler_;
		static Delegate GetSetMainLooperHandler_Lcom_evvador_android_sdk_task_MainLooperHandler_Handler ()
		{
			if (cb_setMainLooperHandler_Lcom_evvador_android_sdk_task_MainLooperHandler_ == null)
				cb_setMainLooperHandler_Lcom_evvador_android_sdk_task_MainLooperHandler_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetMainLooperHandler_Lcom_evvador_android_sdk_task_MainLooperHandler_));
			return cb_setMainLooperHandler_Lcom_evvador_android_sdk_task_MainLooperHandler_;
		}

		/// <summary>
		/// Wraps the Java argument as MainLooperHandler from the Task namespace and forwards it to
		/// the virtual setter.
		/// </summary>
		static void n_SetMainLooperHandler_Lcom_evvador_android_sdk_task_MainLooperHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mainLooperHandler)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var mainLooperHandler = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.MainLooperHandler> (native_mainLooperHandler, JniHandleOwnership.DoNotTransfer);
			__this.MainLooperHandler = mainLooperHandler;
		}

		/// <summary>
		/// Read-write MainLooperHandler. Reading or writing it only swaps which object the Java
		/// instance holds; it does not post any work itself.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.Task.MainLooperHandler MainLooperHandler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getMainLooperHandler' and count(parameter)=0]"
			[Register ("getMainLooperHandler", "()Lcom/evvador/android/sdk/task/MainLooperHandler;", "GetGetMainLooperHandlerHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.MainLooperHandler> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMainLooperHandler.()Lcom/evvador/android/sdk/task/MainLooperHandler;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setMainLooperHandler' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.task.MainLooperHandler']]"
			[Register ("setMainLooperHandler", "(Lcom/evvador/android/sdk/task/MainLooperHandler;)V", "GetSetMainLooperHandler_Lcom_evvador_android_sdk_task_MainLooperHandler_Handler")]
			set {
				const string __id = "setMainLooperHandler.(Lcom/evvador/android/sdk/task/MainLooperHandler;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as IntPtr.Zero, which Java sees as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getNetworkManager. NetworkManager has only a getter.
		/// </summary>
		static Delegate cb_getNetworkManager;
		static Delegate GetGetNetworkManagerHandler ()
		{
			if (cb_getNetworkManager == null)
				cb_getNetworkManager = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetNetworkManager));
			return cb_getNetworkManager;
		}

		static IntPtr n_GetNetworkManager (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NetworkManager);
		}

		/// <summary>
		/// Typed as BaseNetworkManager from the Network namespace, matching the network/ path. It
		/// cannot be replaced from managed code.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.Network.BaseNetworkManager NetworkManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getNetworkManager' and count(parameter)=0]"
			[Register ("getNetworkManager", "()Lcom/evvador/android/sdk/network/BaseNetworkManager;", "GetGetNetworkManagerHandler")]
			get {
				// A Java null becomes a managed null. Otherwise the managed wrapper releases the
				// local reference JNI returned.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.BaseNetworkManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getNetworkManager.()Lcom/evvador/android/sdk/network/BaseNetworkManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getPushProviders.
		/// </summary>
		static Delegate cb_getPushProviders;
		static Delegate GetGetPushProvidersHandler ()
		{
			if (cb_getPushProviders == null)
				cb_getPushProviders = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPushProviders));
			return cb_getPushProviders;
		}

		static IntPtr n_GetPushProviders (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PushProviders);
		}

		/// <summary>
		/// Cached delegate for setPushProviders. The name carries the pushnotification package
		/// path.
		/// </summary>
		static Delegate cb_setPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_;
		static Delegate GetSetPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_Handler ()
		{
			if (cb_setPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_ == null)
				cb_setPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_));
			return cb_setPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_;
		}

		/// <summary>
		/// Forwards a Java setPushProviders call to the virtual property, with a Java null argument
		/// becoming a managed null.
		/// </summary>
		static void n_SetPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushProviders)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var pushProviders = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (native_pushProviders, JniHandleOwnership.DoNotTransfer);
			__this.PushProviders = pushProviders;
		}

		/// <summary>
		/// Read-write PushProviders from the Pushnotification namespace. The JNI signature spells
		/// this package as pushnotification, in lowercase.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders PushProviders {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getPushProviders' and count(parameter)=0]"
			[Register ("getPushProviders", "()Lcom/evvador/android/sdk/pushnotification/PushProviders;", "GetGetPushProvidersHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPushProviders.()Lcom/evvador/android/sdk/pushnotification/PushProviders;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setPushProviders' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.pushnotification.PushProviders']]"
			[Register ("setPushProviders", "(Lcom/evvador/android/sdk/pushnotification/PushProviders;)V", "GetSetPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_Handler")]
			set {
				const string __id = "setPushProviders.(Lcom/evvador/android/sdk/pushnotification/PushProviders;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The handle of the current PushProviders wrapper is passed as is. A null
					// value clears the reference on the Java side, if the Java setter accepts it.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getSessionManager.
		/// </summary>
		static Delegate cb_getSessionManager;
		static Delegate GetGetSessionManagerHandler ()
		{
			if (cb_getSessionManager == null)
				cb_getSessionManager = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSessionManager));
			return cb_getSessionManager;
		}

		static IntPtr n_GetSessionManager (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SessionManager);
		}

		/// <summary>
		/// Cached delegate for setSessionManager, created at most once and then reused.
		/// </summary>
		static Delegate cb_setSessionManager_Lcom_evvador_android_sdk_SessionManager_;
		static Delegate GetSetSessionManager_Lcom_evvador_android_sdk_SessionManager_Handler ()
		{
			if (cb_setSessionManager_Lcom_evvador_android_sdk_SessionManager_ == null)
				cb_setSessionManager_Lcom_evvador_android_sdk_SessionManager_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSessionManager_Lcom_evvador_android_sdk_SessionManager_));
			return cb_setSessionManager_Lcom_evvador_android_sdk_SessionManager_;
		}

		/// <summary>
		/// Routes a Java setSessionManager call on a managed-subclass instance to the virtual
		/// property.
		/// </summary>
		static void n_SetSessionManager_Lcom_evvador_android_sdk_SessionManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sessionManager)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var sessionManager = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.SessionManager> (native_sessionManager, JniHandleOwnership.DoNotTransfer);
			__this.SessionManager = sessionManager;
		}

		/// <summary>
		/// Read-write SessionManager from the same package as this class. Every access crosses JNI.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.SessionManager SessionManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getSessionManager' and count(parameter)=0]"
			[Register ("getSessionManager", "()Lcom/evvador/android/sdk/SessionManager;", "GetGetSessionManagerHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.SessionManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSessionManager.()Lcom/evvador/android/sdk/SessionManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setSessionManager' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.SessionManager']]"
			[Register ("setSessionManager", "(Lcom/evvador/android/sdk/SessionManager;)V", "GetSetSessionManager_Lcom_evvador_android_sdk_SessionManager_Handler")]
			set {
				const string __id = "setSessionManager.(Lcom/evvador/android/sdk/SessionManager;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the SessionManager peer alive through the Java call, so its reference
					// is not released while Java is still using it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getValidationResultStack, the last bound Java method in this class.
		/// </summary>
		static Delegate cb_getValidationResultStack;
		static Delegate GetGetValidationResultStackHandler ()
		{
			if (cb_getValidationResultStack == null)
				cb_getValidationResultStack = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetValidationResultStack));
			return cb_getValidationResultStack;
		}

		static IntPtr n_GetValidationResultStack (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ValidationResultStack);
		}

		/// <summary>
		/// Cached delegate for setValidationResultStack. Its field name carries the validation
		/// package path.
		/// </summary>
		static Delegate cb_setValidationResultStack_Lcom_evvador_android_sdk_validation_ValidationResultStack_;
		static Delegate GetSetValidationResultStack_Lcom_evvador_android_sdk_validation_ValidationResultStack_Handler ()
		{
			if (cb_setValidationResultStack_Lcom_evvador_android_sdk_validation_ValidationResultStack_ == null)
				cb_setValidationResultStack_Lcom_evvador_android_sdk_validation_ValidationResultStack_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetValidationResultStack_Lcom_evvador_android_sdk_validation_ValidationResultStack_));
			return cb_setValidationResultStack_Lcom_evvador_android_sdk_validation_ValidationResultStack_;
		}

		/// <summary>
		/// Wraps the Java argument as ValidationResultStack from the Validation namespace and
		/// assigns it through the virtual setter.
		/// </summary>
		static void n_SetValidationResultStack_Lcom_evvador_android_sdk_validation_ValidationResultStack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_validationResultStack)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.CoreState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var validationResultStack = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack> (native_validationResultStack, JniHandleOwnership.DoNotTransfer);
			__this.ValidationResultStack = validationResultStack;
		}

		/// <summary>
		/// Read-write ValidationResultStack. As with the other setters, null maps to a Java null
		/// and is not rejected on the managed side.
		/// </summary>
		public virtual unsafe global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack ValidationResultStack {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='getValidationResultStack' and count(parameter)=0]"
			[Register ("getValidationResultStack", "()Lcom/evvador/android/sdk/validation/ValidationResultStack;", "GetGetValidationResultStackHandler")]
			get {
				// The key names the validation/ package path exactly as the Register signature
				// does. A Java null result becomes a managed null.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getValidationResultStack.()Lcom/evvador/android/sdk/validation/ValidationResultStack;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='CoreState']/method[@name='setValidationResultStack' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.validation.ValidationResultStack']]"
			[Register ("setValidationResultStack", "(Lcom/evvador/android/sdk/validation/ValidationResultStack;)V", "GetSetValidationResultStack_Lcom_evvador_android_sdk_validation_ValidationResultStack_Handler")]
			set {
				const string __id = "setValidationResultStack.(Lcom/evvador/android/sdk/validation/ValidationResultStack;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs whether or not the Java setter throws, so the value stays reachable for
					// the whole call even when it fails.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
