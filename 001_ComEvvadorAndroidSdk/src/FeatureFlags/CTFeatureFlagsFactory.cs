/*
 * Binds a Java factory class whose static GetInstance gives managed code a
 * CTFeatureFlagsController. GetInstance passes a context, a guid string, a config and two manager
 * objects to Java as JNI handles, then wraps the returned Java reference as the controller type.
 * The public parameterless constructor creates a new Java object of this class and attaches it to
 * the wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.FeatureFlags
{
	[Register ("com/evvador/android/sdk/featureFlags/CTFeatureFlagsFactory", DoNotGenerateAcw=true)]
	public class CTFeatureFlagsFactory : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class name; both the constructor and GetInstance resolve their Java
		/// methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/featureFlags/CTFeatureFlagsFactory", typeof (CTFeatureFlagsFactory));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used when the runtime wraps an existing Java reference instead of creating a new object.
		/// </summary>
		protected CTFeatureFlagsFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CTFeatureFlagsFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the Java object exists and creating another would
			// orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Allocates the Java object for GetType(), so a managed subclass gets its own Java
			// type rather than this class's.
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be attached before FinishCreateInstance, because that step runs the
			// Java constructor on this instance.
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[Register ("getInstance", "(Landroid/content/Context;Ljava/lang/String;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/BaseCallbackManager;Lcom/evvador/android/sdk/BaseAnalyticsManager;)Lcom/evvador/android/sdk/featureFlags/CTFeatureFlagsController;", "")]
		public unsafe static global::Com.Evvador.Android.Sdk.FeatureFlags.CTFeatureFlagsController GetInstance (global::Android.Content.Context context, global::System.String guid, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config, global::Com.Evvador.Android.Sdk.BaseCallbackManager callbackManager, global::Com.Evvador.Android.Sdk.BaseAnalyticsManager analyticsManager)
		{
			const string __id = "getInstance.(Landroid/content/Context;Ljava/lang/String;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/BaseCallbackManager;Lcom/evvador/android/sdk/BaseAnalyticsManager;)Lcom/evvador/android/sdk/featureFlags/CTFeatureFlagsController;";

			IntPtr native_guid = JNIEnv.NewString (guid);
			try {
				// Five slots in the order of the Java signature: context, guid, config,
				// callbackManager, analyticsManager.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// Any null object argument is sent as IntPtr.Zero, so Java receives null for it.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_guid);
				__args [2] = new JniArgumentValue ((config == null) ? IntPtr.Zero : config.Handle);
				__args [3] = new JniArgumentValue ((callbackManager == null) ? IntPtr.Zero : callbackManager.Handle);
				__args [4] = new JniArgumentValue ((analyticsManager == null) ? IntPtr.Zero : analyticsManager.Handle);
				// Static call, so no instance handle is passed, only the argument array.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Takes ownership of the returned local reference and gives back a managed
				// controller for it.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.FeatureFlags.CTFeatureFlagsController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the guid string reference, then keeps each object argument reachable until
				// after the Java call so none of their handles is released mid-call.
				JNIEnv.DeleteLocalRef (native_guid);
				GC.KeepAlive (context);
				GC.KeepAlive (config);
				GC.KeepAlive (callbackManager);
				GC.KeepAlive (analyticsManager);
			}
		}
	}
}
