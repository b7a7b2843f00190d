/*
 * Wraps the Java GradientColorKeyframeAnimation. Managed code can create one from a list of
 * Keyframe objects or wrap an existing Java instance. It declares no members of its own beyond
 * construction.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Keyframe {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='GradientColorKeyframeAnimation']"
	[global::Android.Runtime.Register ("com/airbnb/lottie/animation/keyframe/GradientColorKeyframeAnimation", DoNotGenerateAcw=true)]
	public partial class GradientColorKeyframeAnimation : global::Com.Airbnb.Lottie.Animation.Keyframe.BaseKeyframeAnimation {
		/// <summary>
		/// Ties this type to its JNI class name; the constructor resolves its Java ID through this
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/animation/keyframe/GradientColorKeyframeAnimation", typeof (GradientColorKeyframeAnimation));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's table, so base-class code resolves members against
		/// GradientColorKeyframeAnimation.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1930:Use PascalCase for named elements",
		                                                          Justification = "Conforming to Android convention")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Report the Java class and managed type this binding maps to, for use in call dispatch.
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

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides ownership of the given
		/// reference.
		/// </summary>
		protected GradientColorKeyframeAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Creates a Java object from keyframes. The base call passes IntPtr.Zero, so the object is
		/// built in the steps below.
		/// </summary>
		[Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe GradientColorKeyframeAnimation (global::System.Collections.Generic.IList<global::Com.Airbnb.Lottie.Value.Keyframe>? keyframes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/util/List;)V";

			// A set handle means the Java side already created this object, so no second instance
			// is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Temporary local reference to a java.util.List built from keyframes; it must be
			// deleted after the constructor call.
			IntPtr native_keyframes = global::Android.Runtime.JavaList<global::Com.Airbnb.Lottie.Value.Keyframe>.ToLocalJniHandle (keyframes);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyframes);
				// Allocates the Java object for the runtime type, takes over its local reference,
				// then runs the List constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Deletes only the temporary list reference. KeepAlive keeps keyframes reachable
				// until the Java constructor has finished.
				JNIEnv.DeleteLocalRef (native_keyframes);
				global::System.GC.KeepAlive (keyframes);
			}
		}
	}
}
