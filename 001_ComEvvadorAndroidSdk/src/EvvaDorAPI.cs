/*
 * Wraps a Java API class whose instances come from the static InstanceWithConfig factory. The
 * factory takes a context and a config built with EvvaDorInstanceConfig.CreateInstance.
 * OnUserLogin then sends a profile map to the instance it returns. The nested types are a Java
 * enum of log levels, a listener told of refreshed push tokens, the event args that carry a token
 * and its push type, and an implementor that turns listener callbacks into a .NET event. Each
 * bound method converts its managed arguments to JNI handles, invokes the Java method by signature
 * through _members, and then frees or keeps alive those arguments.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='EvvaDorAPI']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/EvvaDorAPI", DoNotGenerateAcw=true)]
	public partial class EvvaDorAPI : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the outer class. LogLevel has a separate table for its nested Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/EvvaDorAPI", typeof (EvvaDorAPI));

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
		/// Handle-only constructor. Instances are obtained through InstanceWithConfig.
		/// </summary>
		protected EvvaDorAPI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='EvvaDorAPI']/method[@name='instanceWithConfig']"
		[Register ("instanceWithConfig", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)Lcom/evvador/android/sdk/EvvaDorAPI;", "")]
		public static unsafe global::Com.Evvador.Android.Sdk.EvvaDorAPI? InstanceWithConfig (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? config)
		{
			// Method ID key: the Java name, a dot, then the full JNI signature. It must match the
			// Java method exactly.
			const string __id = "instanceWithConfig.(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)Lcom/evvador/android/sdk/EvvaDorAPI;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context or config is sent as a Java null reference; nothing is checked on
				// the managed side.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference goes to GetObject with TransferLocalRef, so the
				// wrapper takes it over and releases it. A null Java result gives a null wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.EvvaDorAPI> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers stay reachable until the JNI call has returned, so their Java
				// handles stay valid during the call.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (config);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='EvvaDorAPI']/method[@name='onUserLogin' and count(parameter)=1]"
		[Register ("onUserLogin", "(Ljava/util/Map;)V", "")]
		public virtual unsafe void OnUserLogin (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? profile)
		{
			const string __id = "onUserLogin.(Ljava/util/Map;)V";
			// The dictionary is copied into a new Java map, and this method owns the local
			// reference to that map.
			IntPtr native_profile = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (profile);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_profile);
				// Invoked as a virtual instance method. The Threshold properties decide whether
				// the call goes virtual or non-virtual, so a managed subclass that calls the base
				// method reaches the Java method instead of looping back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The map reference was created above, so it is deleted here even if the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_profile);
			}
		}

		/// <summary>
		/// Log levels of the SDK; a Java enum, so values are compared with Equals.
		/// </summary>
		[global::Android.Runtime.Register ("com/evvador/android/sdk/EvvaDorAPI$LogLevel", DoNotGenerateAcw=true)]
		public sealed partial class LogLevel : global::Java.Lang.Enum {

			/// <summary>
			/// Own peer table, keyed by the nested Java class name with its $ separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/EvvaDorAPI$LogLevel", typeof (LogLevel));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor, so values only come from the Java enum's constants.
			/// </summary>
			internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		/// <summary>
		/// Told of each refreshed push token and the service it came from.
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/interface[@name='EvvaDorAPI$DevicePushTokenRefreshListener']"
		[global::Android.Runtime.Register ("com/evvador/android/sdk/EvvaDorAPI$DevicePushTokenRefreshListener", "", "Com.Evvador.Android.Sdk.EvvaDorAPI/IDevicePushTokenRefreshListenerInvoker")]
		public partial interface IDevicePushTokenRefreshListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// The connector string names the Invoker type and assembly that the runtime uses to
			/// dispatch Java calls to a managed implementation of this interface.
			/// </summary>
			[global::Android.Runtime.Register ("devicePushTokenDidRefresh", "(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)V", "GetDevicePushTokenDidRefresh_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler:Com.Evvador.Android.Sdk.EvvaDorAPI/IDevicePushTokenRefreshListenerInvoker, EvvaDor.Bindings.Android")]
			void DevicePushTokenDidRefresh (string p0, global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType p1);
		}

		public partial class DevicePushTokenRefreshEventArgs : global::System.EventArgs {

			/// <summary>
			/// Stores the token and push type exactly as the Java callback passed them.
			/// </summary>
			public DevicePushTokenRefreshEventArgs (string p0, global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			string p0;
			public string P0 {
				get { return p0; }
			}

			global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType p1;
			public global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Java-side class created for managed event subscriptions; each callback raises its handler
		/// with the sender given at construction.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/EvvaDorAPI_DevicePushTokenRefreshListenerImplementor")]
		internal sealed partial class IDevicePushTokenRefreshListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.EvvaDorAPI.IDevicePushTokenRefreshListener {

			object sender;

			/// <summary>
			/// The base call allocates the Java object under the registered implementor name, and
			/// FinishCreateInstance then runs its no-argument Java constructor on that handle.
			/// </summary>
			public IDevicePushTokenRefreshListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/EvvaDorAPI_DevicePushTokenRefreshListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Public delegate field; null means no subscribers are attached.
			/// </summary>
			public EventHandler<DevicePushTokenRefreshEventArgs> Handler;

			public void DevicePushTokenDidRefresh (string p0, global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType p1)
			{
				// The local copy guards against the handler becoming null between the check and
				// the call.
				var __h = Handler;
				if (__h != null)
					__h (sender, new DevicePushTokenRefreshEventArgs (p0, p1));
			}

			/// <summary>
			/// True once every handler has been removed, which lets callers tell that this listener
			/// has no subscribers left.
			/// </summary>
			internal static bool __IsEmpty (IDevicePushTokenRefreshListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
