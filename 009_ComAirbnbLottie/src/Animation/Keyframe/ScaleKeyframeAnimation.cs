/*
 * Wraps a Java keyframe animation that is built from a list of keyframes and returns a ScaleXY for
 * a keyframe and a progress value. Managed calls go out through the shared _members table. The
 * cached delegate and n_GetValue let Java call back into a managed override of GetValue. Each call
 * passes managed objects as JNI handles and keeps them alive until Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Keyframe {
	[global::Android.Runtime.Register ("com/airbnb/lottie/animation/keyframe/ScaleKeyframeAnimation", DoNotGenerateAcw=true)]
	public class ScaleKeyframeAnimation : global::Com.Airbnb.Lottie.Animation.Keyframe.BaseKeyframeAnimation {
		/// <summary>
		/// Binds this managed type to its Java class. Every constructor and method call here is
		/// looked up through it by a "name.signature" string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/animation/keyframe/ScaleKeyframeAnimation", typeof (ScaleKeyframeAnimation));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this table makes calls inherited from the base class resolve against this Java
		/// class.
		/// </summary>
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

		protected ScaleKeyframeAnimation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe ScaleKeyframeAnimation (global::System.Collections.Generic.IList<global::Com.Airbnb.Lottie.Value.Keyframe>? keyframes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/util/List;)V";

			// A nonzero Handle means a Java peer is already attached, so no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// The keyframes are copied into a new java.util.List local reference, which the
			// finally block deletes even if construction throws.
			var native_keyframes = global::Android.Runtime.JavaList<global::Com.Airbnb.Lottie.Value.Keyframe>.ToLocalJniHandle (keyframes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyframes);
				// Passing GetType() lets a managed subclass be constructed. SetHandle must attach
				// the new reference, taking ownership of it, before FinishCreateInstance runs
				// against this.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_keyframes);
				global::System.GC.KeepAlive (keyframes);
			}
		}

		static Delegate? cb_getValue_Lcom_airbnb_lottie_value_Keyframe_F;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once and caches it. The Register attribute on GetValue
		/// names this method so Java can reach n_GetValue.
		/// </summary>
		static Delegate GetGetValue_Lcom_airbnb_lottie_value_Keyframe_FHandler ()
		{
			if (cb_getValue_Lcom_airbnb_lottie_value_Keyframe_F == null)
				cb_getValue_Lcom_airbnb_lottie_value_Keyframe_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_L) n_GetValue_Lcom_airbnb_lottie_value_Keyframe_F);
			return cb_getValue_Lcom_airbnb_lottie_value_Keyframe_F;
		}

		static IntPtr n_GetValue_Lcom_airbnb_lottie_value_Keyframe_F (IntPtr jnienv, IntPtr native__this, IntPtr native_keyframe, float keyframeProgress)
		{
			// Gets wrappers without taking over Java's references, then calls the virtual GetValue
			// so a managed override runs. Its result goes back to Java as a new local reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Animation.Keyframe.ScaleKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var keyframe = global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Value.Keyframe> (native_keyframe, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle( __this.GetValue (keyframe, keyframeProgress));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getValue", "(Lcom/airbnb/lottie/value/Keyframe;F)Lcom/airbnb/lottie/value/ScaleXY;", "GetGetValue_Lcom_airbnb_lottie_value_Keyframe_FHandler")]
		public virtual unsafe global::Com.Airbnb.Lottie.Value.ScaleXY? GetValue (global::Com.Airbnb.Lottie.Value.Keyframe? keyframe, float keyframeProgress)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null keyframe is sent to Java as a zero handle.
				__args [0] = new JniArgumentValue ((keyframe == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyframe).Handle);
				__args [1] = new JniArgumentValue (keyframeProgress);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getValue.(Lcom/airbnb/lottie/value/Keyframe;F)Lcom/airbnb/lottie/value/ScaleXY;", this, __args);
				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Value.ScaleXY> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (keyframe);
			}
		}

	}
}
