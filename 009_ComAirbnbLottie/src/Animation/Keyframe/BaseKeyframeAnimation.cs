/*
 * Wraps Lottie's abstract Java BaseKeyframeAnimation class. Its Java type parameters K and A are
 * recorded, but the C# type is not generic. Because the class is abstract, the runtime wraps Java
 * instances of unbound subclasses with the concrete BaseKeyframeAnimationInvoker. That type
 * registers the same Java class but keeps its own peer table. IAnimationListener is the nested
 * Java listener interface for value changes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Keyframe {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='BaseKeyframeAnimation']"
	[global::Android.Runtime.Register ("com/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"K", "A"})]
	public abstract partial class BaseKeyframeAnimation : global::Java.Lang.Object {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/interface[@name='BaseKeyframeAnimation.AnimationListener']"
		[Register ("com/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation$AnimationListener", "", "Com.Airbnb.Lottie.Animation.Keyframe.BaseKeyframeAnimation/IAnimationListenerInvoker")]
		public partial interface IAnimationListener : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Takes no arguments: the listener is only told that a value changed.
			/// </summary>
			void OnValueChanged ();
		}

		// Static table of JNI lookups for this Java class, made with BaseKeyframeAnimation as its
		// managed type.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation", typeof (BaseKeyframeAnimation));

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Used by the runtime to wrap an existing Java reference; transfer says whether the
		// wrapper takes that reference over.
		protected BaseKeyframeAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation", DoNotGenerateAcw=true)]
	internal partial class BaseKeyframeAnimationInvoker : BaseKeyframeAnimation {
		/// <summary>
		/// Names the same Java class as the base but has the invoker as its managed type.
		/// ThresholdType therefore reports the invoker, while the inherited ThresholdClass still
		/// gives the same class handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation", typeof (BaseKeyframeAnimationInvoker));

		public BaseKeyframeAnimationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
