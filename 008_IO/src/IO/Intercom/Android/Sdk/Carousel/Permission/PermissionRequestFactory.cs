/*
 * Thin managed wrapper over a Java class that exposes no public constructor or methods, so managed
 * code only gets instances that the runtime wraps from existing Java handles. Every class lookup
 * goes through one static peer table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Carousel.Permission
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.carousel.permission']/class[@name='PermissionRequestFactory']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/carousel/permission/PermissionRequestFactory", DoNotGenerateAcw=true)]
	public sealed class PermissionRequestFactory : global::Java.Lang.Object
	{
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal constructor used when the runtime wraps an existing Java object; transfer
		/// decides whether the wrapper takes over the reference.
		/// </summary>
		internal PermissionRequestFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps the Java class name to this managed type; class_ref, JniPeerMembers and both
		/// threshold properties read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/carousel/permission/PermissionRequestFactory", typeof (PermissionRequestFactory));
	}
}
