/*
 * Wraps the Java FloatKeyframeAnimation so managed code can build one from a list of Keyframe
 * objects and read its value as a float. The constructor creates the Java object in two steps
 * through _members. FloatValue calls Java getFloatValue()F, and n_GetFloatValue is the reverse
 * path Java uses to reach a managed override of FloatValue.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Keyframe {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='FloatKeyframeAnimation']"
	[global::Android.Runtime.Register ("com/airbnb/lottie/animation/keyframe/FloatKeyframeAnimation", DoNotGenerateAcw=true)]
	public partial class FloatKeyframeAnimation : global::Com.Airbnb.Lottie.Animation.Keyframe.BaseKeyframeAnimation {
		/// <summary>
		/// Ties this type to its JNI class name; the constructor and FloatValue look up their Java
		/// IDs here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/animation/keyframe/FloatKeyframeAnimation", typeof (FloatKeyframeAnimation));

		/// <summary>
		/// Handle of the Java class object; it is declared new so this type exposes its own class
		/// rather than BaseKeyframeAnimation's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's table, so base-class code resolves members against
		/// FloatKeyframeAnimation.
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
		protected FloatKeyframeAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		[Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe FloatKeyframeAnimation (global::System.Collections.Generic.IList<global::Com.Airbnb.Lottie.Value.Keyframe>? keyframes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/util/List;)V";

			// Skips creation when the handle is already set, meaning the Java side built the
			// object and only the managed peer is being attached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Temporary local reference to a java.util.List built from keyframes; it is deleted in
			// the finally block.
			IntPtr native_keyframes = global::Android.Runtime.JavaList<global::Com.Airbnb.Lottie.Value.Keyframe>.ToLocalJniHandle (keyframes);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyframes);
				// Allocates the Java object for the runtime type and takes over its local
				// reference; FinishCreateInstance then runs the List constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_keyframes);
				global::System.GC.KeepAlive (keyframes);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getFloatValue(), built on first request.
		/// </summary>
		static Delegate? cb_getFloatValue;
		static Delegate GetGetFloatValueHandler ()
		{
			if (cb_getFloatValue is null)
				cb_getFloatValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetFloatValue);
			return cb_getFloatValue;
		}

		static float n_GetFloatValue (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer and reads FloatValue, so a managed override supplies the
			// float.
			return global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Animation.Keyframe.FloatKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FloatValue;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='FloatKeyframeAnimation']/method[@name='getFloatValue' and count(parameter)=0]"
		public virtual unsafe float FloatValue {
			// Calls Java getFloatValue()F virtually and returns its result.
			[Register ("getFloatValue", "()F", "GetGetFloatValueHandler")]
			get {
				const string __id = "getFloatValue.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
		}

	}
}
