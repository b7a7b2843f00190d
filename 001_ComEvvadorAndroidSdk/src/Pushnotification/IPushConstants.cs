/*
 * Binds the Java PushConstants interface, which here contributes only its nested PushType enum.
 * The enum peer carries its own member table and thresholds, and it can be built only from
 * references Java hands back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/interface[@name='PushConstants']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/PushConstants", "", "Com.Evvador.Android.Sdk.Pushnotification.IPushConstantsInvoker")]
	public partial interface IPushConstants : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The push services a token can come from; a Java enum, so values are compared with Equals.
		/// </summary>
		[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/PushConstants$PushType", DoNotGenerateAcw=true)]
		public sealed partial class PushType : global::Java.Lang.Enum {

			/// <summary>
			/// The $ in the JNI name marks PushType as nested inside PushConstants, as Java class
			/// names do.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/pushnotification/PushConstants$PushType", typeof (PushType));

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
			/// Internal and on a sealed class, so only this assembly can wrap a PushType reference.
			/// </summary>
			internal PushType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
