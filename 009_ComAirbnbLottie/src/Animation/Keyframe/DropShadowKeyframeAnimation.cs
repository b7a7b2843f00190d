/*
 * Exposes an existing Java DropShadowKeyframeAnimation to managed code. It can apply a shadow to a
 * Paint, receive change notifications as an animation listener, and take five value callbacks for
 * color, direction, distance, opacity and radius. There is no public constructor, so instances
 * come only from Java through the protected handle constructor. Each public method packs its
 * single argument, or none, into a JniArgumentValue array and invokes the Java method virtually
 * through _members. Each n_ method is the reverse path: Java calls it, it wraps the peer and the
 * argument, and it calls the public virtual method so a managed override takes effect.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Keyframe {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='DropShadowKeyframeAnimation']"
	[global::Android.Runtime.Register ("com/airbnb/lottie/animation/keyframe/DropShadowKeyframeAnimation", DoNotGenerateAcw=true)]
	public partial class DropShadowKeyframeAnimation : global::Java.Lang.Object, global::Com.Airbnb.Lottie.Animation.Keyframe.BaseKeyframeAnimation.IAnimationListener {
		/// <summary>
		/// Ties this type to the JNI class name; every Java method ID below is resolved through
		/// this table by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/animation/keyframe/DropShadowKeyframeAnimation", typeof (DropShadowKeyframeAnimation));

		/// <summary>
		/// Handle of the Java class object; it is declared new so this type exposes its own class
		/// instead of the one inherited from Java.Lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's table, so code in Java.Lang.Object resolves members against
		/// DropShadowKeyframeAnimation.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1930:Use PascalCase for named elements",
		                                                          Justification = "Conforming to Android convention")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class and managed type this binding maps to, for the runtime to compare
		/// with an object's actual type when it dispatches calls.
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
		/// The only way to get an instance. The runtime calls it to wrap a Java object handed to
		/// managed code, and transfer says whether the wrapper owns that reference.
		/// </summary>
		protected DropShadowKeyframeAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Cached delegate for applyTo; the handler named in the Register attribute of ApplyTo
		/// builds it on first request.
		/// </summary>
		static Delegate? cb_applyTo_Landroid_graphics_Paint_;
		static Delegate GetApplyTo_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyTo_Landroid_graphics_Paint_ is null)
				cb_applyTo_Landroid_graphics_Paint_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyTo_Landroid_graphics_Paint_);
			return cb_applyTo_Landroid_graphics_Paint_;
		}

		/// <summary>
		/// Called from Java. Wraps native_paint as a managed Paint without taking over the
		/// reference, which still belongs to the Java caller, and forwards it to ApplyTo.
		/// </summary>
		static void n_ApplyTo_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Animation.Keyframe.DropShadowKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTo (paint);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='DropShadowKeyframeAnimation']/method[@name='applyTo' and count(parameter)=1 and parameter[1][@type='android.graphics.Paint']]"
		[Register ("applyTo", "(Landroid/graphics/Paint;)V", "GetApplyTo_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyTo (global::Android.Graphics.Paint? paint)
		{
			// Calls Java applyTo(Paint) with the paint's handle, or with a null reference when
			// paint is null. KeepAlive stops the Paint wrapper from being collected, and its
			// handle from being released, before the call returns.
			const string __id = "applyTo.(Landroid/graphics/Paint;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (paint);
			}
		}

		/// <summary>
		/// Cached delegate for onValueChanged, the listener method this class implements for
		/// IAnimationListener.
		/// </summary>
		static Delegate? cb_onValueChanged;
		static Delegate GetOnValueChangedHandler ()
		{
			if (cb_onValueChanged is null)
				cb_onValueChanged = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnValueChanged);
			return cb_onValueChanged;
		}

		static void n_OnValueChanged (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed entry for onValueChanged. It resolves the managed peer and calls
			// OnValueChanged, so a managed override receives the notification.
			global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Animation.Keyframe.DropShadowKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnValueChanged ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='DropShadowKeyframeAnimation']/method[@name='onValueChanged' and count(parameter)=0]"
		[Register ("onValueChanged", "()V", "GetOnValueChangedHandler")]
		public virtual unsafe void OnValueChanged ()
		{
			// Implements the listener method by calling Java onValueChanged()V. Nothing is passed
			// or returned, so there is no argument array and nothing to keep alive.
			const string __id = "onValueChanged.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for setColorCallback. Each of the five setter groups below builds its
		/// delegate lazily the same way.
		/// </summary>
		static Delegate? cb_setColorCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		static Delegate GetSetColorCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler ()
		{
			if (cb_setColorCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ is null)
				cb_setColorCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetColorCallback_Lcom_airbnb_lottie_value_LottieValueCallback_);
			return cb_setColorCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		}

		static void n_SetColorCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			// Java-to-managed path for setColorCallback. The callback handle is wrapped as a
			// LottieValueCallback, giving null for a null handle, and passed to the virtual
			// method.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Animation.Keyframe.DropShadowKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var _callback = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Value.LottieValueCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetColorCallback (_callback);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='DropShadowKeyframeAnimation']/method[@name='setColorCallback' and count(parameter)=1 and parameter[1][@type='com.airbnb.lottie.value.LottieValueCallback']]"
		[Register ("setColorCallback", "(Lcom/airbnb/lottie/value/LottieValueCallback;)V", "GetSetColorCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler")]
		public virtual unsafe void SetColorCallback (global::Com.Airbnb.Lottie.Value.LottieValueCallback? callback)
		{
			// Hands the color callback to Java setColorCallback; a null callback is sent as a null
			// reference. The wrapper is kept alive until the call returns.
			const string __id = "setColorCallback.(Lcom/airbnb/lottie/value/LottieValueCallback;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached delegate for setDirectionCallback, created on first request.
		/// </summary>
		static Delegate? cb_setDirectionCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		static Delegate GetSetDirectionCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler ()
		{
			if (cb_setDirectionCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ is null)
				cb_setDirectionCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDirectionCallback_Lcom_airbnb_lottie_value_LottieValueCallback_);
			return cb_setDirectionCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		}

		static void n_SetDirectionCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			// Reverse path for setDirectionCallback. It resolves the peer and the callback wrapper
			// without taking over either JNI reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Animation.Keyframe.DropShadowKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var _callback = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Value.LottieValueCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetDirectionCallback (_callback);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='DropShadowKeyframeAnimation']/method[@name='setDirectionCallback' and count(parameter)=1 and parameter[1][@type='com.airbnb.lottie.value.LottieValueCallback']]"
		[Register ("setDirectionCallback", "(Lcom/airbnb/lottie/value/LottieValueCallback;)V", "GetSetDirectionCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler")]
		public virtual unsafe void SetDirectionCallback (global::Com.Airbnb.Lottie.Value.LottieValueCallback? callback)
		{
			// Hands the direction callback to Java setDirectionCallback. It has the same shape as
			// the color setter, only the method ID differs, so the signature string must match the
			// Register attribute.
			const string __id = "setDirectionCallback.(Lcom/airbnb/lottie/value/LottieValueCallback;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached delegate for setDistanceCallback, created on first request.
		/// </summary>
		static Delegate? cb_setDistanceCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		static Delegate GetSetDistanceCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler ()
		{
			if (cb_setDistanceCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ is null)
				cb_setDistanceCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDistanceCallback_Lcom_airbnb_lottie_value_LottieValueCallback_);
			return cb_setDistanceCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		}

		static void n_SetDistanceCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			// Reverse path for setDistanceCallback. It forwards the wrapped callback, or null, to
			// SetDistanceCallback.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Animation.Keyframe.DropShadowKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var _callback = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Value.LottieValueCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetDistanceCallback (_callback);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='DropShadowKeyframeAnimation']/method[@name='setDistanceCallback' and count(parameter)=1 and parameter[1][@type='com.airbnb.lottie.value.LottieValueCallback']]"
		[Register ("setDistanceCallback", "(Lcom/airbnb/lottie/value/LottieValueCallback;)V", "GetSetDistanceCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler")]
		public virtual unsafe void SetDistanceCallback (global::Com.Airbnb.Lottie.Value.LottieValueCallback? callback)
		{
			// Hands the distance callback to Java setDistanceCallback. The callback is the only
			// argument, so the array holds one entry.
			const string __id = "setDistanceCallback.(Lcom/airbnb/lottie/value/LottieValueCallback;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached delegate for setOpacityCallback, created on first request.
		/// </summary>
		static Delegate? cb_setOpacityCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		static Delegate GetSetOpacityCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler ()
		{
			if (cb_setOpacityCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ is null)
				cb_setOpacityCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOpacityCallback_Lcom_airbnb_lottie_value_LottieValueCallback_);
			return cb_setOpacityCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		}

		static void n_SetOpacityCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			// Reverse path for setOpacityCallback. It lets a managed override of
			// SetOpacityCallback see calls made from Java.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Animation.Keyframe.DropShadowKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var _callback = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Value.LottieValueCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetOpacityCallback (_callback);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='DropShadowKeyframeAnimation']/method[@name='setOpacityCallback' and count(parameter)=1 and parameter[1][@type='com.airbnb.lottie.value.LottieValueCallback']]"
		[Register ("setOpacityCallback", "(Lcom/airbnb/lottie/value/LottieValueCallback;)V", "GetSetOpacityCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler")]
		public virtual unsafe void SetOpacityCallback (global::Com.Airbnb.Lottie.Value.LottieValueCallback? callback)
		{
			// Hands the opacity callback to Java setOpacityCallback. KeepAlive in the finally
			// block runs even when the Java call throws.
			const string __id = "setOpacityCallback.(Lcom/airbnb/lottie/value/LottieValueCallback;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached delegate for setRadiusCallback, the last of the five callback setters.
		/// </summary>
		static Delegate? cb_setRadiusCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		static Delegate GetSetRadiusCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler ()
		{
			if (cb_setRadiusCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ is null)
				cb_setRadiusCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRadiusCallback_Lcom_airbnb_lottie_value_LottieValueCallback_);
			return cb_setRadiusCallback_Lcom_airbnb_lottie_value_LottieValueCallback_;
		}

		static void n_SetRadiusCallback_Lcom_airbnb_lottie_value_LottieValueCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			// Reverse path for setRadiusCallback. It resolves the peer and callback, then calls
			// SetRadiusCallback.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Animation.Keyframe.DropShadowKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var _callback = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Value.LottieValueCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetRadiusCallback (_callback);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='DropShadowKeyframeAnimation']/method[@name='setRadiusCallback' and count(parameter)=1 and parameter[1][@type='com.airbnb.lottie.value.LottieValueCallback']]"
		[Register ("setRadiusCallback", "(Lcom/airbnb/lottie/value/LottieValueCallback;)V", "GetSetRadiusCallback_Lcom_airbnb_lottie_value_LottieValueCallback_Handler")]
		public virtual unsafe void SetRadiusCallback (global::Com.Airbnb.Lottie.Value.LottieValueCallback? callback)
		{
			// Hands the radius callback to Java setRadiusCallback; a null callback is sent as a
			// null reference.
			const string __id = "setRadiusCallback.(Lcom/airbnb/lottie/value/LottieValueCallback;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (callback);
			}
		}

	}
}
