/*
 * Wraps a Java animation made from two other keyframe animations, one for x and one for y, and
 * holds a value callback for each axis. Callbacks can be set two ways. The XValueCallback and
 * YValueCallback properties read and write the Java fields directly. SetXValueCallback and
 * SetYValueCallback instead invoke the Java methods, which Java can route back to managed
 * overrides through the cached delegates and n_ methods. All lookups go through the shared
 * _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Keyframe {
	[global::Android.Runtime.Register ("com/airbnb/lottie/animation/keyframe/SplitDimensionPathKeyframeAnimation", DoNotGenerateAcw=true)]
	public class SplitDimensionPathKeyframeAnimation : global::Com.Airbnb.Lottie.Animation.Keyframe.BaseKeyframeAnimation {
		/// <summary>
		/// Binds this managed type to its Java class for every field, method and constructor
		/// lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/animation/keyframe/SplitDimensionPathKeyframeAnimation", typeof (SplitDimensionPathKeyframeAnimation));

		/// <summary>
		/// Reads the Java field xValueCallback and wraps it, taking ownership of the local
		/// reference the read returns. Writing assigns the field directly, so none of the Java
		/// setXValueCallback method's code runs.
		/// </summary>
		[global::Android.Runtime.Register ("xValueCallback")]
		protected global::Com.Airbnb.Lottie.Value.LottieValueCallback? XValueCallback {
			get { return global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Value.LottieValueCallback> (_members.InstanceFields.GetObjectValue ("xValueCallback.Lcom/airbnb/lottie/value/LottieValueCallback;", this)!.Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The value becomes a temporary local reference that is deleted after the field is
				// set, even on failure.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("xValueCallback.Lcom/airbnb/lottie/value/LottieValueCallback;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same field access as XValueCallback, for the yValueCallback field.
		/// </summary>
		[global::Android.Runtime.Register ("yValueCallback")]
		protected global::Com.Airbnb.Lottie.Value.LottieValueCallback? YValueCallback {
			get { return global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Value.LottieValueCallback> (_members.InstanceFields.GetObjectValue ("yValueCallback.Lcom/airbnb/lottie/value/LottieValueCallback;", this)!.Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("yValueCallback.Lcom/airbnb/lottie/value/LottieValueCallback;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the base class_ref so this type reports its own Java class.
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

		/// <summary>
		/// ThresholdClass and ThresholdType give the binding runtime this class's Java handle and
		/// managed type.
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
		/// Wraps an already existing Java object, with transfer saying whether its reference is
		/// taken over.
		/// </summary>
		protected SplitDimensionPathKeyframeAnimation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lcom/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation;Lcom/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation;)V", "")]
		public unsafe SplitDimensionPathKeyframeAnimation (global::Com.Airbnb.Lottie.Animation.Keyframe.BaseKeyframeAnimation? xAnimation, global::Com.Airbnb.Lottie.Animation.Keyframe.BaseKeyframeAnimation? yAnimation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation;Lcom/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation;)V";

			// Returns early when a Java peer is already attached, so none is created twice.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each animation is passed as its own wrapper's handle, or as a zero handle when
				// null. These references belong to the wrappers, so the finally block keeps them
				// alive but deletes nothing.
				__args [0] = new JniArgumentValue ((xAnimation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) xAnimation).Handle);
				__args [1] = new JniArgumentValue ((yAnimation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) yAnimation).Handle);
				// GetType() lets a managed subclass be constructed. SetHandle takes ownership of
				// the new reference before FinishCreateInstance completes construction against
				// this.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (xAnimation);
				global::System.GC.KeepAlive (yAnimation);
			}
		}

		static Delegate? cb_setXValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first use and caches it. SetXValueCallback's Register attribute
		/// names this method.
		/// </summary>
		static Delegate GetSetXValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler ()
		{
			if (cb_setXValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ == null)
				cb_setXValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetXValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_);
			return cb_setXValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		}

		static void n_SetXValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xValueCallback)
		{
			// Wraps this and the callback without taking over Java's references, then calls the
			// virtual SetXValueCallback so a managed override runs.
			var __this = global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Animation.Keyframe.SplitDimensionPathKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var xValueCallback = global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Value.LottieValueCallback> (native_xValueCallback, JniHandleOwnership.DoNotTransfer)!;
			__this.SetXValueCallback (xValueCallback);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setXValueCallback", "(Lcom/airbnb/lottie/value/LottieValueCallback;)V", "GetSetXValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler")]
		public virtual unsafe void SetXValueCallback (global::Com.Airbnb.Lottie.Value.LottieValueCallback? xValueCallback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback reaches Java as a zero handle.
				__args [0] = new JniArgumentValue ((xValueCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) xValueCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setXValueCallback.(Lcom/airbnb/lottie/value/LottieValueCallback;)V", this, __args);
			} finally {
				// Keeps the callback's wrapper reachable until the Java call has returned.
				global::System.GC.KeepAlive (xValueCallback);
			}
		}

		static Delegate? cb_setYValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		#pragma warning disable 0169
		/// <summary>
		/// Lazily built and cached delegate for the y setter, as for x.
		/// </summary>
		static Delegate GetSetYValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler ()
		{
			if (cb_setYValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ == null)
				cb_setYValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetYValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_);
			return cb_setYValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		}

		static void n_SetYValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_yValueCallback)
		{
			// Routes a Java call of setYValueCallback to the managed virtual, without owning
			// Java's references.
			var __this = global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Animation.Keyframe.SplitDimensionPathKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var yValueCallback = global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Value.LottieValueCallback> (native_yValueCallback, JniHandleOwnership.DoNotTransfer)!;
			__this.SetYValueCallback (yValueCallback);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setYValueCallback", "(Lcom/airbnb/lottie/value/LottieValueCallback;)V", "GetSetYValueCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler")]
		public virtual unsafe void SetYValueCallback (global::Com.Airbnb.Lottie.Value.LottieValueCallback? yValueCallback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is passed as a zero handle; otherwise the wrapper's own reference is used.
				__args [0] = new JniArgumentValue ((yValueCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) yValueCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setYValueCallback.(Lcom/airbnb/lottie/value/LottieValueCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (yValueCallback);
			}
		}

	}
}
