/*
 * Wraps a Java configuration class whose instances come only from the static CreateInstance
 * factory. The factory takes a context, an account id and an account token. Its result is the
 * config argument that EvvaDorAPI.InstanceWithConfig expects. CreateInstance turns the two strings
 * into Java strings, calls the static Java method by signature, wraps the returned object, and
 * then releases the string references it made.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='EvvaDorInstanceConfig']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/EvvaDorInstanceConfig", DoNotGenerateAcw=true)]
	public partial class EvvaDorInstanceConfig : global::Java.Lang.Object {
		/// <summary>
		/// Peer table keyed by the Java class name. Both the static call and the handle properties
		/// go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/EvvaDorInstanceConfig", typeof (EvvaDorInstanceConfig));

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
		/// Handle-only constructor. New configs are made through CreateInstance.
		/// </summary>
		protected EvvaDorInstanceConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='EvvaDorInstanceConfig']/method[@name='createInstance' and count(parameter)=3]"
		[Register ("createInstance", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/evvador/android/sdk/EvvaDorInstanceConfig;", "")]
		public static unsafe global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? CreateInstance (global::Android.Content.Context? context, string? accountId, string? accountToken)
		{
			const string __id = "createInstance.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/evvador/android/sdk/EvvaDorInstanceConfig;";
			// Both strings are copied into new Java string local references before the try block,
			// and a null managed string gives a null handle.
			IntPtr native_accountId = JNIEnv.NewString (accountId);
			IntPtr native_accountToken = JNIEnv.NewString (accountToken);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null context is sent as a Java null reference; the managed side does not check
				// it.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_accountId);
				__args [2] = new JniArgumentValue (native_accountToken);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The wrapper takes over the returned local reference through TransferLocalRef. A
				// null Java result gives a null config.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The context handle belongs to its wrapper, so it is only kept alive. The two
				// string references were created here, so they are deleted here.
				global::System.GC.KeepAlive (context);
				JNIEnv.DeleteLocalRef (native_accountId);
				JNIEnv.DeleteLocalRef (native_accountToken);
			}
		}
	}
}
