/*
 * Wraps a Java keyframe animation built from a list of keyframes and lets managed code install a
 * LottieValueCallback through setStringValueCallback. SetStringValueCallback calls the Java method
 * through the shared _members table. The cached delegate with n_SetStringValueCallback lets Java
 * reach a managed override of it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Keyframe {
	[global::Android.Runtime.Register ("com/airbnb/lottie/animation/keyframe/TextKeyframeAnimation", DoNotGenerateAcw=true)]
	public class TextKeyframeAnimation : global::Com.Airbnb.Lottie.Animation.Keyframe.BaseKeyframeAnimation {
		/// <summary>
		/// Ties this managed type to its Java class; calls below resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/animation/keyframe/TextKeyframeAnimation", typeof (TextKeyframeAnimation));

		/// <summary>
		/// Hides the base class_ref, reporting this type's own Java class.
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer decides whether its reference is taken over.
		/// </summary>
		protected TextKeyframeAnimation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe TextKeyframeAnimation (global::System.Collections.Generic.IList<global::Com.Airbnb.Lottie.Value.Keyframe>? keyframes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/util/List;)V";

			// Nothing is created when a Java peer is already attached to this object.
			if (Handle != IntPtr.Zero)
				return;

			// Makes a temporary java.util.List local reference from the keyframes. The finally
			// block deletes it even if construction throws.
			var native_keyframes = global::Android.Runtime.JavaList<global::Com.Airbnb.Lottie.Value.Keyframe>.ToLocalJniHandle (keyframes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyframes);
				// GetType() supports managed subclasses. SetHandle must take ownership of the new
				// reference before FinishCreateInstance runs against this.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_keyframes);
				global::System.GC.KeepAlive (keyframes);
			}
		}

		static Delegate? cb_setStringValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and caches it. The Register attribute on
		/// SetStringValueCallback names this method.
		/// </summary>
		static Delegate GetSetStringValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler ()
		{
			if (cb_setStringValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ == null)
				cb_setStringValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStringValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_);
			return cb_setStringValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		}

		static void n_SetStringValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_valueCallback)
		{
			// Wraps this and the callback without taking over Java's references, then calls the
			// virtual setter so an override runs.
			var __this = global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Animation.Keyframe.TextKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var valueCallback = global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Value.LottieValueCallback> (native_valueCallback, JniHandleOwnership.DoNotTransfer)!;
			__this.SetStringValueCallback (valueCallback);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setStringValueCallback", "(Lcom/airbnb/lottie/value/LottieValueCallback;)V", "GetSetStringValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler")]
		public virtual unsafe void SetStringValueCallback (global::Com.Airbnb.Lottie.Value.LottieValueCallback? valueCallback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((valueCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) valueCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStringValueCallback.(Lcom/airbnb/lottie/value/LottieValueCallback;)V", this, __args);
			} finally {
				// Keeps the callback alive until the Java call returns.
				global::System.GC.KeepAlive (valueCallback);
			}
		}

	}
}
