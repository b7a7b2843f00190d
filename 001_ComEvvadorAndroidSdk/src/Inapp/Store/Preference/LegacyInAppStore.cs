/*
 * Wraps Java LegacyInAppStore references for .NET code. It adds no members of its own, only the
 * mapping from the Java class to this type and the constructor the runtime uses to wrap an
 * existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Inapp.Store.Preference {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.inapp.store.preference']/class[@name='LegacyInAppStore']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/inapp/store/preference/LegacyInAppStore", DoNotGenerateAcw=true)]
	public partial class LegacyInAppStore : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/inapp/store/preference/LegacyInAppStore", typeof (LegacyInAppStore));

		/// <summary>
		/// Returns the same class handle as ThresholdClass. It is internal, so other types in this
		/// assembly can reach the LegacyInAppStore Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class reads ThresholdClass and ThresholdType together to decide how a call on
		/// an instance, including one of a managed subclass, is sent to this Java class.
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

		protected LegacyInAppStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
