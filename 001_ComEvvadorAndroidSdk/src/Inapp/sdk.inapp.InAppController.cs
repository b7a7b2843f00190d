/*
 * Wraps a Java in-app notification controller so managed code can create it, read and write its
 * Kotlin callback field, and call its methods through JNI. Every member resolves its Java
 * counterpart through the one static _members table, using an id made of the Java name and its JVM
 * signature. Arguments go into a stack buffer of JNI values before the Java side is invoked. Each
 * virtual method also has a lazily built static delegate and an n_ static method; together they
 * form the reverse path, so a Java call on a managed subclass runs the managed override. Arguments
 * stay alive until each call returns, and the temporary local references made for strings, maps
 * and lists are deleted in finally blocks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Inapp {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/inapp/InAppController", DoNotGenerateAcw=true)]
	public class InAppController : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Inapp.InAppNotificationActivity.IPushPermissionResultCallback, global::Com.Evvador.Android.Sdk.Inapp.IInAppListener {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/field[@name='DISPLAY_HARD_PERMISSION_BUNDLE_KEY']"
		[Register ("DISPLAY_HARD_PERMISSION_BUNDLE_KEY")]
		public const string DisplayHardPermissionBundleKey = (string) (string) "displayHardPermissionDialog";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/field[@name='IS_FIRST_TIME_PERMISSION_REQUEST']"
		[Register ("IS_FIRST_TIME_PERMISSION_REQUEST")]
		public const string IsFirstTimePermissionRequest = (string) (string) "firstTimeRequest";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/field[@name='IS_HARD_PERMISSION_REQUEST']"
		[Register ("IS_HARD_PERMISSION_REQUEST")]
		public const string IsHardPermissionRequest = (string) (string) "isHardPermissionRequest";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/field[@name='LOCAL_INAPP_COUNT']"
		[Register ("LOCAL_INAPP_COUNT")]
		public const string LocalInappCount = (string) (string) "local_in_app_count";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/field[@name='SHOW_FALLBACK_SETTINGS_BUNDLE_KEY']"
		[Register ("SHOW_FALLBACK_SETTINGS_BUNDLE_KEY")]
		public const string ShowFallbackSettingsBundleKey = (string) (string) "shouldShowFallbackSettings";

		/// <summary>
		/// The single peer-member table for the Java class, keyed by its JNI class name. Every
		/// field read or write, constructor, instance method and static method in this class looks
		/// itself up here, so the class name must match the Java declaration exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/inapp/InAppController", typeof (InAppController));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		internal static new IntPtr class_ref {
			get {
				// Returns the raw JNI handle of the Java class, taken from the peer table, for
				// callers that need the class itself rather than an instance of it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the shared table to the Java.Lang.Object base, so that base-class operations
			// resolve members against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType mark this class as the level where dispatch is
			// decided. The runtime compares the threshold type with an instance's actual type. For
			// a plain instance the Invoke calls below dispatch virtually. For a managed subclass
			// they call this Java implementation non-virtually, so an override that calls base
			// does not loop back into itself through its n_ callback.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered in the peer table, which is InAppController itself; it
			// is the value the dispatch check compares against.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/field[@name='onAppLaunchEventSent']"
		[global::Android.Runtime.Register ("onAppLaunchEventSent")]
		public global::Kotlin.Jvm.Functions.IFunction0 OnAppLaunchEventSent {
			get {
				// The id joins the Java field name with its JVM type descriptor. Both parts must
				// match the Java declaration, or the field lookup fails at run time.
				const string __id = "onAppLaunchEventSent.Lkotlin/jvm/functions/Function0;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObjectValue yields a new local reference. TransferLocalRef hands that
				// reference to the returned wrapper, so it is released through the wrapper instead
				// of piling up in the JNI local reference table.
				return global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (__v.Handle, JniHandleOwnership.TransferLocalRef);			}
			set {
				const string __id = "onAppLaunchEventSent.Lkotlin/jvm/functions/Function0;";
				// A temporary local reference to the new value is made only so the field can be
				// set from a JNI reference. The finally deletes it even when SetValue throws; the
				// Java field keeps its own reference to the object once it has been assigned.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value); try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example one handed
		/// over from Java. It creates no Java object; transfer tells the wrapper whether it now
		/// owns javaReference or must leave it alone.
		/// </summary>
		protected InAppController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/constructor[@name='InAppController' and count(parameter)=11 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[3][@type='com.evvador.android.sdk.task.MainLooperHandler'] and parameter[4][@type='com.evvador.android.sdk.ControllerManager'] and parameter[5][@type='com.evvador.android.sdk.BaseCallbackManager'] and parameter[6][@type='com.evvador.android.sdk.AnalyticsManager'] and parameter[7][@type='com.evvador.android.sdk.CoreMetaData'] and parameter[8][@type='com.evvador.android.sdk.DeviceInfo'] and parameter[9][@type='com.evvador.android.sdk.inapp.InAppQueue'] and parameter[10][@type='com.evvador.android.sdk.inapp.evaluation.EvaluationManager'] and parameter[11][@type='java.lang.Object']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/task/MainLooperHandler;Lcom/evvador/android/sdk/ControllerManager;Lcom/evvador/android/sdk/BaseCallbackManager;Lcom/evvador/android/sdk/AnalyticsManager;Lcom/evvador/android/sdk/CoreMetaData;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/inapp/InAppQueue;Lcom/evvador/android/sdk/inapp/evaluation/EvaluationManager;Ljava/lang/Object;)V", "")]
		public unsafe InAppController (global::Android.Content.Context context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config, global::Com.Evvador.Android.Sdk.Task.MainLooperHandler mainLooperHandler, global::Com.Evvador.Android.Sdk.ControllerManager controllerManager, global::Com.Evvador.Android.Sdk.BaseCallbackManager callbackManager, global::Com.Evvador.Android.Sdk.AnalyticsManager analyticsManager, global::Com.Evvador.Android.Sdk.CoreMetaData coreMetaData, global::Com.Evvador.Android.Sdk.DeviceInfo deviceInfo, global::Com.Evvador.Android.Sdk.Inapp.InAppQueue inAppQueue, global::Com.Evvador.Android.Sdk.Inapp.Evaluation.EvaluationManager evaluationManager, global::Java.Lang.Object resourceProvider)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this wrapper is already bound to a Java object, as happens
			// when the Java side created the instance and the runtime is running this constructor
			// on it. Returning early avoids making a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Eleven slots, filled in the order of the constructor's JNI signature. Slot i
				// must carry an object of the type named by the i-th descriptor in that string, or
				// the Java constructor receives mismatched arguments.
				var __args = stackalloc JniArgumentValue [11];
				// A null argument goes out as a zero handle, which is a Java null reference. Any
				// null check is left to the Java constructor. Casting to object first makes the
				// test a plain reference comparison.
				__args [0] = new JniArgumentValue (((object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((config) == null ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [2] = new JniArgumentValue ((mainLooperHandler) == null ? IntPtr.Zero : ((global::Java.Lang.Object) mainLooperHandler).Handle);
				__args [3] = new JniArgumentValue ((controllerManager) == null ? IntPtr.Zero : ((global::Java.Lang.Object) controllerManager).Handle);
				__args [4] = new JniArgumentValue ((callbackManager) == null ? IntPtr.Zero : ((global::Java.Lang.Object) callbackManager).Handle);
				__args [5] = new JniArgumentValue ((analyticsManager) == null ? IntPtr.Zero : ((global::Java.Lang.Object) analyticsManager).Handle);
				__args [6] = new JniArgumentValue ((coreMetaData) == null ? IntPtr.Zero : ((global::Java.Lang.Object) coreMetaData).Handle);
				__args [7] = new JniArgumentValue ((deviceInfo) == null ? IntPtr.Zero : ((global::Java.Lang.Object) deviceInfo).Handle);
				__args [8] = new JniArgumentValue ((inAppQueue) == null ? IntPtr.Zero : ((global::Java.Lang.Object) inAppQueue).Handle);
				__args [9] = new JniArgumentValue ((evaluationManager) == null ? IntPtr.Zero : ((global::Java.Lang.Object) evaluationManager).Handle);
				// resourceProvider is typed only as java.lang.Object in the signature, so any
				// wrapped Java object is accepted here with no type check on the managed side.
				__args [10] = new JniArgumentValue ((resourceProvider) == null ? IntPtr.Zero : ((global::Java.Lang.Object) resourceProvider).Handle);
				// StartCreateInstance is given the runtime type of this object. For a managed
				// subclass it can then create an instance of that subclass's own Java class
				// instead of the base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/task/MainLooperHandler;Lcom/evvador/android/sdk/ControllerManager;Lcom/evvador/android/sdk/BaseCallbackManager;Lcom/evvador/android/sdk/AnalyticsManager;Lcom/evvador/android/sdk/CoreMetaData;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/inapp/InAppQueue;Lcom/evvador/android/sdk/inapp/evaluation/EvaluationManager;Ljava/lang/Object;)V", ((object) this).GetType (), __args);
				// The handle is stored before FinishCreateInstance runs the Java constructor. If
				// that constructor calls a method a managed subclass overrides, the n_ callback
				// can already find this managed object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor that matches the same signature string on the object
				// allocated above, passing the eleven packed arguments.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/task/MainLooperHandler;Lcom/evvador/android/sdk/ControllerManager;Lcom/evvador/android/sdk/BaseCallbackManager;Lcom/evvador/android/sdk/AnalyticsManager;Lcom/evvador/android/sdk/CoreMetaData;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/inapp/InAppQueue;Lcom/evvador/android/sdk/inapp/evaluation/EvaluationManager;Ljava/lang/Object;)V", this, __args);
			} finally {
				// The argument wrappers were reduced to raw handles above. Keeping each one alive
				// until here stops the garbage collector from finalizing a wrapper, and releasing
				// its Java reference, while the constructor still uses that handle.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (mainLooperHandler);
				global::System.GC.KeepAlive (controllerManager);
				global::System.GC.KeepAlive (callbackManager);
				global::System.GC.KeepAlive (analyticsManager);
				global::System.GC.KeepAlive (coreMetaData);
				global::System.GC.KeepAlive (deviceInfo);
				global::System.GC.KeepAlive (inAppQueue);
				global::System.GC.KeepAlive (evaluationManager);
				global::System.GC.KeepAlive (resourceProvider);
			}
		}

		/// <summary>
		/// Cache for the native delegate behind isPushPermissionGranted. It stays null until the
		/// runtime asks for the handler, which happens when a managed subclass has its native
		/// methods registered.
		/// </summary>
		static Delegate? cb_isPushPermissionGranted;

		/// <summary>
		/// Named as the connector in the Register attribute on the getter below. It builds the
		/// delegate on the first call and returns the cached one after that, so one delegate serves
		/// every instance.
		/// </summary>
		static Delegate GetIsPushPermissionGrantedHandler ()
		{
			if (cb_isPushPermissionGranted is null)
				cb_isPushPermissionGranted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPushPermissionGranted);
			return cb_isPushPermissionGranted;
		}

		/// <summary>
		/// Entry point from Java. native__this is the Java object, and jnienv is used to find its
		/// managed peer.
		/// </summary>
		static bool n_IsPushPermissionGranted (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference to this belongs to the JNI call frame, so the wrapper
			// must not delete it. The ! only silences nullable warnings and adds no run-time
			// check.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading the virtual property lets a managed override supply the answer that Java
			// receives.
			return __this.IsPushPermissionGranted;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		public virtual unsafe bool IsPushPermissionGranted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='isPushPermissionGranted' and count(parameter)=0]"
			[Register ("isPushPermissionGranted", "()Z", "GetIsPushPermissionGrantedHandler")]
			get {
				const string __id = "isPushPermissionGranted.()Z";
				try {
					// The getter takes no arguments, so null is passed as the argument buffer; the
					// Java boolean result is returned directly as a bool.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for addInAppNotificationsToQueue, filled lazily by the handler below in
		/// the same way as the other callbacks.
		/// </summary>
		static Delegate? cb_addInAppNotificationsToQueue_Lorg_json_JSONArray_;

		static Delegate GetAddInAppNotificationsToQueue_Lorg_json_JSONArray_Handler ()
		{
			if (cb_addInAppNotificationsToQueue_Lorg_json_JSONArray_ is null)
				cb_addInAppNotificationsToQueue_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddInAppNotificationsToQueue_Lorg_json_JSONArray_);
			return cb_addInAppNotificationsToQueue_Lorg_json_JSONArray_;
		}

		/// <summary>
		/// Called from Java with the queue array as a raw handle. The handle is wrapped before the
		/// virtual method runs, so a managed override sees a JSONArray.
		/// </summary>
		static void n_AddInAppNotificationsToQueue_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inappNotifs)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The array is not marked with !, which matches the nullable parameter of
			// AddInAppNotificationsToQueue. DoNotTransfer leaves the frame's reference alone.
			var inappNotifs = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_inappNotifs, JniHandleOwnership.DoNotTransfer);
			__this.AddInAppNotificationsToQueue (inappNotifs);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='addInAppNotificationsToQueue' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[Register ("addInAppNotificationsToQueue", "(Lorg/json/JSONArray;)V", "GetAddInAppNotificationsToQueue_Lorg_json_JSONArray_Handler")]
		public virtual unsafe void AddInAppNotificationsToQueue (global::Org.Json.JSONArray? inappNotifs)
		{
			// The id must match the Java method name and its (Lorg/json/JSONArray;)V signature, or
			// the method lookup fails.
			const string __id = "addInAppNotificationsToQueue.(Lorg/json/JSONArray;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((inappNotifs) == null ? IntPtr.Zero : ((global::Java.Lang.Object) inappNotifs).Handle);
				// Virtual invocation lets the Java object's class handle the array. A managed
				// subclass that calls base goes non-virtually to this Java implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the array wrapper, and with it the Java reference behind its handle, alive
				// until the Java call has returned.
				global::System.GC.KeepAlive (inappNotifs);
			}
		}

		/// <summary>
		/// Delegate cache for checkExistingInAppNotifications. Java calls it only on instances of a
		/// managed subclass that overrides the method.
		/// </summary>
		static Delegate? cb_checkExistingInAppNotifications_Landroid_app_Activity_;

		static Delegate GetCheckExistingInAppNotifications_Landroid_app_Activity_Handler ()
		{
			if (cb_checkExistingInAppNotifications_Landroid_app_Activity_ is null)
				cb_checkExistingInAppNotifications_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CheckExistingInAppNotifications_Landroid_app_Activity_);
			return cb_checkExistingInAppNotifications_Landroid_app_Activity_;
		}

		/// <summary>
		/// Converts the activity handle into an Activity wrapper and forwards it to the virtual
		/// method. A managed override therefore receives a normal Activity object.
		/// </summary>
		static void n_CheckExistingInAppNotifications_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The activity is asserted with !, although the managed parameter is nullable. The
			// assertion only affects compiler warnings.
			var activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
			__this.CheckExistingInAppNotifications (activity);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='checkExistingInAppNotifications' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("checkExistingInAppNotifications", "(Landroid/app/Activity;)V", "GetCheckExistingInAppNotifications_Landroid_app_Activity_Handler")]
		public virtual unsafe void CheckExistingInAppNotifications (global::Android.App.Activity? activity)
		{
			// Id for checkExistingInAppNotifications. It differs from
			// checkPendingInAppNotifications only in the method name, so the two strings must not
			// be mixed up.
			const string __id = "checkExistingInAppNotifications.(Landroid/app/Activity;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Casting to object makes the null test a plain reference comparison, so it
				// ignores any == operator that the Activity type might define.
				__args [0] = new JniArgumentValue (((object) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the activity wrapper alive so its Java reference is still valid while the
				// Java method runs.
				global::System.GC.KeepAlive (activity);
			}
		}

		/// <summary>
		/// Delegate cache for checkPendingInAppNotifications. Its handler, n_ method and marshaling
		/// mirror those of checkExistingInAppNotifications exactly.
		/// </summary>
		static Delegate? cb_checkPendingInAppNotifications_Landroid_app_Activity_;

		static Delegate GetCheckPendingInAppNotifications_Landroid_app_Activity_Handler ()
		{
			if (cb_checkPendingInAppNotifications_Landroid_app_Activity_ is null)
				cb_checkPendingInAppNotifications_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CheckPendingInAppNotifications_Landroid_app_Activity_);
			return cb_checkPendingInAppNotifications_Landroid_app_Activity_;
		}

		static void n_CheckPendingInAppNotifications_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The activity is wrapped with DoNotTransfer, because the reference belongs to the
			// Java caller's frame.
			var activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
			__this.CheckPendingInAppNotifications (activity);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='checkPendingInAppNotifications' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("checkPendingInAppNotifications", "(Landroid/app/Activity;)V", "GetCheckPendingInAppNotifications_Landroid_app_Activity_Handler")]
		public virtual unsafe void CheckPendingInAppNotifications (global::Android.App.Activity? activity)
		{
			const string __id = "checkPendingInAppNotifications.(Landroid/app/Activity;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Forwards the activity as the single argument. The signature string in the id
				// decides which Java overload is called.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
			}
		}

		/// <summary>
		/// Delegate cache for discardInApps, which takes no arguments.
		/// </summary>
		static Delegate? cb_discardInApps;

		static Delegate GetDiscardInAppsHandler ()
		{
			if (cb_discardInApps is null)
				cb_discardInApps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DiscardInApps);
			return cb_discardInApps;
		}

		/// <summary>
		/// Finds the managed peer for the Java object and calls the virtual DiscardInApps, so an
		/// override runs when Java discards in-apps on a managed subclass.
		/// </summary>
		static void n_DiscardInApps (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DiscardInApps ();
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='discardInApps' and count(parameter)=0]"
		[Register ("discardInApps", "()V", "GetDiscardInAppsHandler")]
		public virtual unsafe void DiscardInApps ()
		{
			const string __id = "discardInApps.()V";
			try {
				// A method with no arguments needs no argument buffer, so null is passed. The
				// finally is empty because there is nothing to keep alive or delete.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for inAppNotificationDidClick, which carries the notification, a form
		/// Bundle and a string key-value map.
		/// </summary>
		static Delegate? cb_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_;

		static Delegate GetInAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_Handler ()
		{
			if (cb_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_ is null)
				cb_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_InAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_);
			return cb_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_;
		}

		static void n_InAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppNotification, IntPtr native_formData, IntPtr native_keyValueMap)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inAppNotification = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_inAppNotification, JniHandleOwnership.DoNotTransfer)!;
			var formData = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_formData, JniHandleOwnership.DoNotTransfer)!;
			// The Java HashMap is wrapped as a JavaDictionary<string, string>, which implements
			// IDictionary<string, string>, so the managed override can read the key-value pairs
			// through that interface.
			var keyValueMap = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_keyValueMap, JniHandleOwnership.DoNotTransfer)!;
			__this.InAppNotificationDidClick (inAppNotification, formData, keyValueMap);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='inAppNotificationDidClick' and count(parameter)=3 and parameter[1][@type='com.evvador.android.sdk.inapp.CTInAppNotification'] and parameter[2][@type='android.os.Bundle'] and parameter[3][@type='java.util.HashMap&lt;java.lang.String,java.lang.String&gt;']]"
		[Register ("inAppNotificationDidClick", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;Ljava/util/HashMap;)V", "GetInAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_Handler")]
		public virtual unsafe void InAppNotificationDidClick (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? inAppNotification, global::Android.OS.Bundle? formData, global::System.Collections.Generic.IDictionary<string, string>? keyValueMap)
		{
			const string __id = "inAppNotificationDidClick.(Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;Ljava/util/HashMap;)V";
			// The managed dictionary is turned into a Java map local reference before the try.
			// Unlike the object arguments, this creates a new reference that the method itself
			// must delete.
			IntPtr native_keyValueMap = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (keyValueMap);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((object) inAppNotification) == null ? IntPtr.Zero : ((global::Java.Lang.Object) inAppNotification).Handle);
				__args [1] = new JniArgumentValue (((object) formData) == null ? IntPtr.Zero : ((global::Java.Lang.Object) formData).Handle);
				// The converted map handle goes into the buffer as it is, without the null test
				// used for the wrapped objects.
				__args [2] = new JniArgumentValue (native_keyValueMap);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the temporary map reference once the Java method has returned. Without
				// this, every click report would leave one local reference behind in the current
				// JNI frame.
				JNIEnv.DeleteLocalRef (native_keyValueMap);
				global::System.GC.KeepAlive (inAppNotification);
				global::System.GC.KeepAlive (formData);
				// The dictionary is kept alive as well, although only the converted handle reached
				// Java.
				global::System.GC.KeepAlive (keyValueMap);
			}
		}

		/// <summary>
		/// Delegate cache for inAppNotificationDidDismiss, whose Java method receives a Context,
		/// the notification and the form Bundle.
		/// </summary>
		static Delegate? cb_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;

		static Delegate GetInAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler ()
		{
			if (cb_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ is null)
				cb_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_InAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_);
			return cb_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;
		}

		static void n_InAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_inAppNotification, IntPtr native_formData)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// None of the three arguments in this callback is asserted with !, matching the
			// nullable parameters of InAppNotificationDidDismiss.
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var inAppNotification = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_inAppNotification, JniHandleOwnership.DoNotTransfer);
			var formData = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_formData, JniHandleOwnership.DoNotTransfer);
			__this.InAppNotificationDidDismiss (context, inAppNotification, formData);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='inAppNotificationDidDismiss' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.inapp.CTInAppNotification'] and parameter[3][@type='android.os.Bundle']]"
		[Register ("inAppNotificationDidDismiss", "(Landroid/content/Context;Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V", "GetInAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler")]
		public virtual unsafe void InAppNotificationDidDismiss (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? inAppNotification, global::Android.OS.Bundle? formData)
		{
			// The id's signature lists Context first, so the argument slots below must keep
			// context, inAppNotification and formData in that order.
			const string __id = "inAppNotificationDidDismiss.(Landroid/content/Context;Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (((object) inAppNotification) == null ? IntPtr.Zero : ((global::Java.Lang.Object) inAppNotification).Handle);
				__args [2] = new JniArgumentValue (((object) formData) == null ? IntPtr.Zero : ((global::Java.Lang.Object) formData).Handle);
				// Passes the three handles to the Java method in signature order; a null wrapper
				// was sent as a zero handle.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (inAppNotification);
				global::System.GC.KeepAlive (formData);
			}
		}

		/// <summary>
		/// Delegate cache for inAppNotificationDidShow, which takes the notification and its form
		/// Bundle.
		/// </summary>
		static Delegate? cb_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;

		static Delegate GetInAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler ()
		{
			if (cb_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ is null)
				cb_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_);
			return cb_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;
		}

		static void n_InAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppNotification, IntPtr native_formData)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both the notification and the Bundle are asserted with ! here, while the dismiss
			// callback leaves them nullable. The assertion adds no run-time check.
			var inAppNotification = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_inAppNotification, JniHandleOwnership.DoNotTransfer)!;
			var formData = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_formData, JniHandleOwnership.DoNotTransfer)!;
			__this.InAppNotificationDidShow (inAppNotification, formData);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='inAppNotificationDidShow' and count(parameter)=2 and parameter[1][@type='com.evvador.android.sdk.inapp.CTInAppNotification'] and parameter[2][@type='android.os.Bundle']]"
		[Register ("inAppNotificationDidShow", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V", "GetInAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler")]
		public virtual unsafe void InAppNotificationDidShow (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? inAppNotification, global::Android.OS.Bundle? formData)
		{
			const string __id = "inAppNotificationDidShow.(Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((object) inAppNotification) == null ? IntPtr.Zero : ((global::Java.Lang.Object) inAppNotification).Handle);
				__args [1] = new JniArgumentValue (((object) formData) == null ? IntPtr.Zero : ((global::Java.Lang.Object) formData).Handle);
				// Calls the Java method with the notification and Bundle handles; a null wrapper
				// was sent as a zero handle.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (inAppNotification);
				global::System.GC.KeepAlive (formData);
			}
		}

		/// <summary>
		/// Delegate cache for notificationReady, which passes one CTInAppNotification from Java.
		/// </summary>
		static Delegate? cb_notificationReady_Lcom_evvador_android_sdk_inapp_CTInAppNotification_;

		static Delegate GetNotificationReady_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Handler ()
		{
			if (cb_notificationReady_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ is null)
				cb_notificationReady_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_NotificationReady_Lcom_evvador_android_sdk_inapp_CTInAppNotification_);
			return cb_notificationReady_Lcom_evvador_android_sdk_inapp_CTInAppNotification_;
		}

		static void n_NotificationReady_Lcom_evvador_android_sdk_inapp_CTInAppNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppNotification)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The notification is not asserted with !, so the managed override is declared to
			// accept null.
			var inAppNotification = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_inAppNotification, JniHandleOwnership.DoNotTransfer);
			__this.NotificationReady (inAppNotification);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='notificationReady' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.inapp.CTInAppNotification']]"
		[Register ("notificationReady", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;)V", "GetNotificationReady_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Handler")]
		public virtual unsafe void NotificationReady (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? inAppNotification)
		{
			const string __id = "notificationReady.(Lcom/evvador/android/sdk/inapp/CTInAppNotification;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) inAppNotification) == null ? IntPtr.Zero : ((global::Java.Lang.Object) inAppNotification).Handle);
				// Forwards the notification handle to the Java notificationReady method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (inAppNotification);
			}
		}

		/// <summary>
		/// Delegate cache for notifyPushPermissionResult, which carries a single boolean.
		/// </summary>
		static Delegate? cb_notifyPushPermissionResult_Z;

		static Delegate GetNotifyPushPermissionResult_ZHandler ()
		{
			if (cb_notifyPushPermissionResult_Z is null)
				cb_notifyPushPermissionResult_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_NotifyPushPermissionResult_Z);
			return cb_notifyPushPermissionResult_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain value, so it needs no wrapping or ownership handling;
		/// only the peer for this is looked up.
		/// </summary>
		static void n_NotifyPushPermissionResult_Z (IntPtr jnienv, IntPtr native__this, bool result)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NotifyPushPermissionResult (result);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='notifyPushPermissionResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("notifyPushPermissionResult", "(Z)V", "GetNotifyPushPermissionResult_ZHandler")]
		public virtual unsafe void NotifyPushPermissionResult (bool result)
		{
			const string __id = "notifyPushPermissionResult.(Z)V";
			// With only a primitive argument there is no wrapper to keep alive and no local
			// reference to delete, so this method and PromptPermission have no try/finally.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (result);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for onAppLaunchServerSideInAppsResponse, which carries a JSON array of
		/// in-apps and an optional location.
		/// </summary>
		static Delegate? cb_onAppLaunchServerSideInAppsResponse_Lorg_json_JSONArray_Landroid_location_Location_;

		static Delegate GetOnAppLaunchServerSideInAppsResponse_Lorg_json_JSONArray_Landroid_location_Location_Handler ()
		{
			if (cb_onAppLaunchServerSideInAppsResponse_Lorg_json_JSONArray_Landroid_location_Location_ is null)
				cb_onAppLaunchServerSideInAppsResponse_Lorg_json_JSONArray_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAppLaunchServerSideInAppsResponse_Lorg_json_JSONArray_Landroid_location_Location_);
			return cb_onAppLaunchServerSideInAppsResponse_Lorg_json_JSONArray_Landroid_location_Location_;
		}

		static void n_OnAppLaunchServerSideInAppsResponse_Lorg_json_JSONArray_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appLaunchServerSideInApps, IntPtr native_userLocation)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The array is asserted with ! but the location is not, so the managed override is
			// declared to accept a missing location.
			var appLaunchServerSideInApps = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_appLaunchServerSideInApps, JniHandleOwnership.DoNotTransfer)!;
			var userLocation = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_userLocation, JniHandleOwnership.DoNotTransfer);
			__this.OnAppLaunchServerSideInAppsResponse (appLaunchServerSideInApps, userLocation);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='onAppLaunchServerSideInAppsResponse' and count(parameter)=2 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='android.location.Location']]"
		[Register ("onAppLaunchServerSideInAppsResponse", "(Lorg/json/JSONArray;Landroid/location/Location;)V", "GetOnAppLaunchServerSideInAppsResponse_Lorg_json_JSONArray_Landroid_location_Location_Handler")]
		public virtual unsafe void OnAppLaunchServerSideInAppsResponse (global::Org.Json.JSONArray? appLaunchServerSideInApps, global::Android.Locations.Location? userLocation)
		{
			const string __id = "onAppLaunchServerSideInAppsResponse.(Lorg/json/JSONArray;Landroid/location/Location;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Slot 0 is the array and slot 1 the location, matching the
				// (Lorg/json/JSONArray;Landroid/location/Location;) order in the id.
				__args [0] = new JniArgumentValue (((object) appLaunchServerSideInApps) == null ? IntPtr.Zero : ((global::Java.Lang.Object) appLaunchServerSideInApps).Handle);
				__args [1] = new JniArgumentValue (((object) userLocation) == null ? IntPtr.Zero : ((global::Java.Lang.Object) userLocation).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive until the Java call ends, because only their raw
				// handles were passed.
				global::System.GC.KeepAlive (appLaunchServerSideInApps);
				global::System.GC.KeepAlive (userLocation);
			}
		}

		/// <summary>
		/// Delegate cache for onPushPermissionAccept, which takes no arguments.
		/// </summary>
		static Delegate? cb_onPushPermissionAccept;

		static Delegate GetOnPushPermissionAcceptHandler ()
		{
			if (cb_onPushPermissionAccept is null)
				cb_onPushPermissionAccept = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPushPermissionAccept);
			return cb_onPushPermissionAccept;
		}

		static void n_OnPushPermissionAccept (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the virtual method, so a managed override decides what happens when Java
			// reports that permission was accepted.
			__this.OnPushPermissionAccept ();
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='onPushPermissionAccept' and count(parameter)=0]"
		[Register ("onPushPermissionAccept", "()V", "GetOnPushPermissionAcceptHandler")]
		public virtual unsafe void OnPushPermissionAccept ()
		{
			const string __id = "onPushPermissionAccept.()V";
			try {
				// No arguments, so null is passed as the buffer; the empty finally has nothing to
				// release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onPushPermissionDeny. It is built the same way as the accept callback
		/// but bound to its own n_ method.
		/// </summary>
		static Delegate? cb_onPushPermissionDeny;

		static Delegate GetOnPushPermissionDenyHandler ()
		{
			if (cb_onPushPermissionDeny is null)
				cb_onPushPermissionDeny = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPushPermissionDeny);
			return cb_onPushPermissionDeny;
		}

		static void n_OnPushPermissionDeny (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the virtual OnPushPermissionDeny, so a managed override sees the deny event.
			__this.OnPushPermissionDeny ();
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='onPushPermissionDeny' and count(parameter)=0]"
		[Register ("onPushPermissionDeny", "()V", "GetOnPushPermissionDenyHandler")]
		public virtual unsafe void OnPushPermissionDeny ()
		{
			const string __id = "onPushPermissionDeny.()V";
			try {
				// Calls the Java onPushPermissionDeny with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onQueueChargedEvent, which carries a charge map, a list of item maps
		/// and a location.
		/// </summary>
		static Delegate? cb_onQueueChargedEvent_Ljava_util_Map_Ljava_util_List_Landroid_location_Location_;

		static Delegate GetOnQueueChargedEvent_Ljava_util_Map_Ljava_util_List_Landroid_location_Location_Handler ()
		{
			if (cb_onQueueChargedEvent_Ljava_util_Map_Ljava_util_List_Landroid_location_Location_ is null)
				cb_onQueueChargedEvent_Ljava_util_Map_Ljava_util_List_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnQueueChargedEvent_Ljava_util_Map_Ljava_util_List_Landroid_location_Location_);
			return cb_onQueueChargedEvent_Ljava_util_Map_Ljava_util_List_Landroid_location_Location_;
		}

		static void n_OnQueueChargedEvent_Ljava_util_Map_Ljava_util_List_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chargeDetails, IntPtr native_items, IntPtr native_userLocation)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The charge map is wrapped as a JavaDictionary<string, Java.Lang.Object>, so its
			// values stay Java objects and are not converted to managed primitives.
			var chargeDetails = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_chargeDetails, JniHandleOwnership.DoNotTransfer)!;
			// The item list is wrapped as a JavaList whose elements are typed as dictionaries from
			// string to Java object, one per item.
			var items = global::Android.Runtime.JavaList<global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>>.FromJniHandle (native_items, JniHandleOwnership.DoNotTransfer);
			var userLocation = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_userLocation, JniHandleOwnership.DoNotTransfer);
			__this.OnQueueChargedEvent (chargeDetails, items, userLocation);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='onQueueChargedEvent' and count(parameter)=3 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[2][@type='java.util.List&lt;java.util.Map&lt;java.lang.String, java.lang.Object&gt;&gt;'] and parameter[3][@type='android.location.Location']]"
		[Register ("onQueueChargedEvent", "(Ljava/util/Map;Ljava/util/List;Landroid/location/Location;)V", "GetOnQueueChargedEvent_Ljava_util_Map_Ljava_util_List_Landroid_location_Location_Handler")]
		public virtual unsafe void OnQueueChargedEvent (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? chargeDetails, global::System.Collections.Generic.IList<global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>>? items, global::Android.Locations.Location? userLocation)
		{
			const string __id = "onQueueChargedEvent.(Ljava/util/Map;Ljava/util/List;Landroid/location/Location;)V";
			// Both collections become Java local references before the try, because each produces
			// a new reference that the finally must delete.
			IntPtr native_chargeDetails = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (chargeDetails);
			IntPtr native_items = global::Android.Runtime.JavaList<global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>>.ToLocalJniHandle (items);
			try {
				var __args = stackalloc JniArgumentValue [3];
				// The converted handles go in as they are. Slots 0 and 1 follow the Map then List
				// order in the signature.
				__args [0] = new JniArgumentValue (native_chargeDetails);
				__args [1] = new JniArgumentValue (native_items);
				__args [2] = new JniArgumentValue (((object) userLocation) == null ? IntPtr.Zero : ((global::Java.Lang.Object) userLocation).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes both temporary collection references after the call, in the same pairing
				// as they were created above.
				JNIEnv.DeleteLocalRef (native_chargeDetails);
				JNIEnv.DeleteLocalRef (native_items);
				global::System.GC.KeepAlive (chargeDetails);
				global::System.GC.KeepAlive (items);
				// The location needed no conversion, so it is only kept alive like the two managed
				// collections.
				global::System.GC.KeepAlive (userLocation);
			}
		}

		/// <summary>
		/// Delegate cache for onQueueEvent, which carries an event name, a property map and a
		/// location.
		/// </summary>
		static Delegate? cb_onQueueEvent_Ljava_lang_String_Ljava_util_Map_Landroid_location_Location_;

		static Delegate GetOnQueueEvent_Ljava_lang_String_Ljava_util_Map_Landroid_location_Location_Handler ()
		{
			if (cb_onQueueEvent_Ljava_lang_String_Ljava_util_Map_Landroid_location_Location_ is null)
				cb_onQueueEvent_Ljava_lang_String_Ljava_util_Map_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnQueueEvent_Ljava_lang_String_Ljava_util_Map_Landroid_location_Location_);
			return cb_onQueueEvent_Ljava_lang_String_Ljava_util_Map_Landroid_location_Location_;
		}

		static void n_OnQueueEvent_Ljava_lang_String_Ljava_util_Map_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventName, IntPtr native_eventProperties, IntPtr native_userLocation)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is read into a managed string, which the managed override receives
			// as eventName.
			string? eventName = JNIEnv.GetString (native_eventName, JniHandleOwnership.DoNotTransfer);
			// The property map is asserted with !, while the location below is left nullable.
			var eventProperties = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_eventProperties, JniHandleOwnership.DoNotTransfer)!;
			var userLocation = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_userLocation, JniHandleOwnership.DoNotTransfer);
			__this.OnQueueEvent (eventName, eventProperties, userLocation);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='onQueueEvent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[3][@type='android.location.Location']]"
		[Register ("onQueueEvent", "(Ljava/lang/String;Ljava/util/Map;Landroid/location/Location;)V", "GetOnQueueEvent_Ljava_lang_String_Ljava_util_Map_Landroid_location_Location_Handler")]
		public virtual unsafe void OnQueueEvent (string? eventName, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? eventProperties, global::Android.Locations.Location? userLocation)
		{
			const string __id = "onQueueEvent.(Ljava/lang/String;Ljava/util/Map;Landroid/location/Location;)V";
			// The event name becomes a JNI string handle of its own, so it has to be deleted in
			// the finally like the converted map.
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			IntPtr native_eventProperties = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (eventProperties);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue (native_eventProperties);
				// The location is an ordinary wrapped object, so its existing handle is used and
				// no reference is created for it.
				__args [2] = new JniArgumentValue (((object) userLocation) == null ? IntPtr.Zero : ((global::Java.Lang.Object) userLocation).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the string and map references made for this call.
				JNIEnv.DeleteLocalRef (native_eventName);
				JNIEnv.DeleteLocalRef (native_eventProperties);
				// Only eventProperties and userLocation are kept alive; eventName reached Java as
				// the separately created native_eventName handle.
				global::System.GC.KeepAlive (eventProperties);
				global::System.GC.KeepAlive (userLocation);
			}
		}

		/// <summary>
		/// Delegate cache for promptPermission, whose boolean says whether fallback settings should
		/// be shown.
		/// </summary>
		static Delegate? cb_promptPermission_Z;

		static Delegate GetPromptPermission_ZHandler ()
		{
			if (cb_promptPermission_Z is null)
				cb_promptPermission_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_PromptPermission_Z);
			return cb_promptPermission_Z;
		}

		static void n_PromptPermission_Z (IntPtr jnienv, IntPtr native__this, bool showFallbackSettings)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the flag to the virtual method, so a managed override decides how the
			// prompt is started.
			__this.PromptPermission (showFallbackSettings);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='promptPermission' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("promptPermission", "(Z)V", "GetPromptPermission_ZHandler")]
		public virtual unsafe void PromptPermission (bool showFallbackSettings)
		{
			const string __id = "promptPermission.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			// The flag goes into the single slot as a JNI boolean, matching the (Z)V signature.
			__args [0] = new JniArgumentValue (showFallbackSettings);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for promptPushPrimer, which passes one JSONObject describing the primer.
		/// </summary>
		static Delegate? cb_promptPushPrimer_Lorg_json_JSONObject_;

		static Delegate GetPromptPushPrimer_Lorg_json_JSONObject_Handler ()
		{
			if (cb_promptPushPrimer_Lorg_json_JSONObject_ is null)
				cb_promptPushPrimer_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PromptPushPrimer_Lorg_json_JSONObject_);
			return cb_promptPushPrimer_Lorg_json_JSONObject_;
		}

		static void n_PromptPushPrimer_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The JSON object is asserted with !, which only affects nullable warnings in the
			// managed override.
			var jsonObject = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_jsonObject, JniHandleOwnership.DoNotTransfer)!;
			__this.PromptPushPrimer (jsonObject);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='promptPushPrimer' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("promptPushPrimer", "(Lorg/json/JSONObject;)V", "GetPromptPushPrimer_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void PromptPushPrimer (global::Org.Json.JSONObject? jsonObject)
		{
			const string __id = "promptPushPrimer.(Lorg/json/JSONObject;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) jsonObject) == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
				// Forwards the JSON object handle to the Java promptPushPrimer method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (jsonObject);
			}
		}

		/// <summary>
		/// Delegate cache for resumeInApps, which takes no arguments.
		/// </summary>
		static Delegate? cb_resumeInApps;

		static Delegate GetResumeInAppsHandler ()
		{
			if (cb_resumeInApps is null)
				cb_resumeInApps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResumeInApps);
			return cb_resumeInApps;
		}

		static void n_ResumeInApps (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the virtual ResumeInApps, so a managed override sees the resume request from
			// Java.
			__this.ResumeInApps ();
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='resumeInApps' and count(parameter)=0]"
		[Register ("resumeInApps", "()V", "GetResumeInAppsHandler")]
		public virtual unsafe void ResumeInApps ()
		{
			const string __id = "resumeInApps.()V";
			try {
				// Calls Java resumeInApps with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for showNotificationIfAvailable, which carries a Context.
		/// </summary>
		static Delegate? cb_showNotificationIfAvailable_Landroid_content_Context_;

		static Delegate GetShowNotificationIfAvailable_Landroid_content_Context_Handler ()
		{
			if (cb_showNotificationIfAvailable_Landroid_content_Context_ is null)
				cb_showNotificationIfAvailable_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowNotificationIfAvailable_Landroid_content_Context_);
			return cb_showNotificationIfAvailable_Landroid_content_Context_;
		}

		static void n_ShowNotificationIfAvailable_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The context is asserted with !, although ShowNotificationIfAvailable declares its
			// parameter as nullable.
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowNotificationIfAvailable (context);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='showNotificationIfAvailable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("showNotificationIfAvailable", "(Landroid/content/Context;)V", "GetShowNotificationIfAvailable_Landroid_content_Context_Handler")]
		public virtual unsafe void ShowNotificationIfAvailable (global::Android.Content.Context? context)
		{
			const string __id = "showNotificationIfAvailable.(Landroid/content/Context;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Forwards the context handle to the Java method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='startPrompt' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[3][@type='boolean']]"
		[Register ("startPrompt", "(Landroid/app/Activity;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Z)V", "")]
		public static unsafe void StartPrompt (global::Android.App.Activity? activity, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? config, bool showFallbackSettings)
		{
			// Static Java method with an empty connector in its Register attribute. It has no
			// delegate cache or n_ callback, so it cannot be overridden from managed code and
			// needs no instance.
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((object) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (((object) config) == null ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				// Slots follow the (Activity, config, boolean) order of the signature below, with
				// the flag passed as a primitive.
				__args [2] = new JniArgumentValue (showFallbackSettings);
				// StaticMethods calls the method on the class itself, with no dispatch choice
				// involved.
				_members.StaticMethods.InvokeVoidMethod ("startPrompt.(Landroid/app/Activity;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Z)V", __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				// Keeps the activity and config wrappers alive until the static call returns.
				global::System.GC.KeepAlive (config);
			}
		}

		/// <summary>
		/// Delegate cache for suspendInApps, which takes no arguments.
		/// </summary>
		static Delegate? cb_suspendInApps;

		static Delegate GetSuspendInAppsHandler ()
		{
			if (cb_suspendInApps is null)
				cb_suspendInApps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SuspendInApps);
			return cb_suspendInApps;
		}

		static void n_SuspendInApps (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the virtual SuspendInApps, so a managed override handles the suspend request
			// from Java.
			__this.SuspendInApps ();
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "<Pending>")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='InAppController']/method[@name='suspendInApps' and count(parameter)=0]"
		[Register ("suspendInApps", "()V", "GetSuspendInAppsHandler")]
		public virtual unsafe void SuspendInApps ()
		{
			const string __id = "suspendInApps.()V";
			try {
				// Calls Java suspendInApps with no arguments. The empty finally has nothing to
				// release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
