/*
 * Wraps a Java settings object whose only bound member is a string Guid getter. Managed reads call
 * the Java getGuid method virtually through JNI. Going the other way, n_GetGuid, reached through
 * the delegate that GetGetGuidHandler caches, lets Java call a managed override and hands back a
 * new Java string. Instances come only from existing Java handles, through the protected
 * constructor.
 */
using System;
using Android.Runtime;

namespace Com.Evvador.Android.Sdk.Product_config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='ProductConfigSettings']"
	[Register ("com/evvador/android/sdk/product_config/ProductConfigSettings", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public class ProductConfigSettings : global::Java.Lang.Object {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/product_config/ProductConfigSettings", typeof (ProductConfigSettings));

		/// <summary>
		/// Handle of the declared Java class; new hides the base member of the same name.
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
			// Unlike the invokers, this reports the declared class rather than a per-instance
			// class reference.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java reference. With no public constructor, managed code cannot
		/// create a new Java instance of this type.
		/// </summary>
		protected ProductConfigSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getGuid;
		[Obsolete]
		static Delegate GetGetGuidHandler ()
		{
			// The delegate is built once and then cached in the static field.
			if (cb_getGuid is null)
				cb_getGuid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGuid);
			return cb_getGuid;
		}

		[Obsolete]
		static IntPtr n_GetGuid (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference with the calling JNI frame.
			global::Com.Evvador.Android.Sdk.Product_config.ProductConfigSettings __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.ProductConfigSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual Guid property, so a managed override supplies the value, and
			// returns it to Java as a new Java string.
			return JNIEnv.NewString (__this.Guid);
		}

		[global::System.Obsolete ("deprecated")]
		public virtual unsafe string Guid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='ProductConfigSettings']/method[@name='getGuid' and count(parameter)=0]"
			[Register ("getGuid", "()Ljava/lang/String;", "GetGetGuidHandler")]
			get {
				const string __id = "getGuid.()Ljava/lang/String;";
				// Invoked virtually, with null meaning no arguments, so a Java subclass's override
				// of getGuid runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString converts the result to a .NET string and, through TransferLocalRef,
				// frees the local reference to the Java string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
