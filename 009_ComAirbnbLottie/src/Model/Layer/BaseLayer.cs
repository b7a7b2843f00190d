/*
 * Exposes a Java layer class to managed code and lets Java call back into managed overrides of the
 * same members. Each public member forwards to its Java method through the static peer-member
 * table, using a "name.signature" key, a stack-allocated JNI argument array and GC.KeepAlive calls
 * that hold the managed wrappers until the call returns. For the reverse path, each Get...Handler
 * builds a delegate around an n_ method on first request and caches it. The n_ method turns the
 * raw JNI handles back into managed objects and calls the virtual member, so a managed subclass's
 * override runs. The internal invoker class at the end gives the abstract type a concrete subclass
 * that can be built from a raw handle.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Com.Airbnb.Lottie.Animation.Content;
using Com.Airbnb.Lottie.Animation.Keyframe;
using Com.Airbnb.Lottie.Value;
using Java.Interop;
using System.Collections.Generic;

namespace Com.Airbnb.Lottie.Model.Layer
{
	/// <summary>
	/// The Register name ties this managed type to the Java class, and DoNotGenerateAcw = true
	/// tells the build not to emit a Java callable wrapper for this type itself.
	/// </summary>
	[Register("com/airbnb/lottie/model/layer/BaseLayer", DoNotGenerateAcw = true)]
	public abstract class BaseLayer : Java.Lang.Object, IDrawingContent, IContent, BaseKeyframeAnimation.IAnimationListener, IKeyPathElement
	{
		/// <summary>
		/// Shared by every instance: it resolves and caches JNI method IDs for the Java class,
		/// keyed by the "name.signature" strings each member passes in.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/airbnb/lottie/model/layer/BaseLayer", typeof(BaseLayer));

		/// <summary>
		/// Each cb_ field holds one callback delegate. It stays null until its Get...Handler runs
		/// for the first time and is then reused. The check-then-assign is not locked, so two
		/// racing first calls can each build a delegate, and the last write wins.
		/// </summary>
		static Delegate cb_getBlendMode;
		static Delegate cb_getBlurEffect;
		static Delegate cb_getName;
		static Delegate cb_addAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_;
		static Delegate cb_addValueCallback_Ljava_lang_Object_Lcom_airbnb_lottie_value_LottieValueCallback_;
		static Delegate cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_I;
		static Delegate cb_getBlurMaskFilter_F;
		static Delegate cb_getBounds_Landroid_graphics_RectF_Landroid_graphics_Matrix_Z;
		static Delegate cb_onValueChanged;
		static Delegate cb_removeAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_;
		static Delegate cb_resolveKeyPath_Lcom_airbnb_lottie_model_KeyPath_ILjava_util_List_Lcom_airbnb_lottie_model_KeyPath_;
		static Delegate cb_setContents_Ljava_util_List_Ljava_util_List_;

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared peer-member table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Class handle used together with ThresholdType when choosing how to dispatch an
			// instance call.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			// Java.Interop compares an instance's runtime type with this type. On a match it makes
			// an ordinary virtual JNI call. Otherwise it makes a nonvirtual call on this class, so
			// a managed override that calls base does not loop back into itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether this wrapper takes over the
		/// incoming reference or leaves it with the caller.
		/// </summary>
		protected BaseLayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The third argument of the getBlendMode Register attribute names this method, which is
		/// how the runtime finds the delegate when it binds the Java native method.
		/// </summary>
		static Delegate GetGetBlendModeHandler ()
		{
			if (cb_getBlendMode == null)
				cb_getBlendMode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBlendMode));
			return cb_getBlendMode;
		}

		/// <summary>
		/// The JNI this reference belongs to the Java caller, so it is looked up with DoNotTransfer
		/// and never freed here. The result goes back to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_GetBlendMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BlendMode);
		}

		public virtual unsafe Com.Airbnb.Lottie.Model.Content.LBlendMode BlendMode {
			[Register ("getBlendMode", "()Lcom/airbnb/lottie/model/content/LBlendMode;", "GetGetBlendModeHandler")]
			get {
				const string __id = "getBlendMode.()Lcom/airbnb/lottie/model/content/LBlendMode;";
				// A null argument pointer is passed because the Java getter takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the returned wrapper take over the local reference that
				// the call produced, so it is released through the wrapper rather than leaked.
				return Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Model.Content.LBlendMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetBlurEffectHandler ()
		{
			if (cb_getBlurEffect == null)
				cb_getBlurEffect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBlurEffect));
			return cb_getBlurEffect;
		}

		static IntPtr n_GetBlurEffect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BlurEffect);
		}

		/// <summary>
		/// Same round trip as BlendMode: a no-argument virtual Java call whose object result is
		/// wrapped with TransferLocalRef.
		/// </summary>
		public virtual unsafe Com.Airbnb.Lottie.Model.Content.BlurEffect BlurEffect {
			[Register ("getBlurEffect", "()Lcom/airbnb/lottie/model/content/BlurEffect;", "GetGetBlurEffectHandler")]
			get {
				const string __id = "getBlurEffect.()Lcom/airbnb/lottie/model/content/BlurEffect;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Model.Content.BlurEffect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetName));
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a new Java string, which is returned to the Java
			// caller as its result.
			return JNIEnv.NewString (__this.Name);
		}

		public virtual unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string and, because of
				// TransferLocalRef, frees the local reference once it has done so.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetAddAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_Handler ()
		{
			if (cb_addAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_ == null)
				cb_addAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_));
			return cb_addAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_;
		}

		static void n_AddAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newAnimation)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Arguments that arrive from Java are also borrowed references and are wrapped with
			// DoNotTransfer, so they are not deleted here.
			var newAnimation = Java.Lang.Object.GetObject<BaseKeyframeAnimation> (native_newAnimation, JniHandleOwnership.DoNotTransfer);
			__this.AddAnimation (newAnimation);
		}

		[Register ("addAnimation", "(Lcom/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation;)V", "GetAddAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_Handler")]
		public virtual unsafe void AddAnimation (BaseKeyframeAnimation newAnimation)
		{
			const string __id = "addAnimation.(Lcom/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed argument is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (newAnimation == null ? IntPtr.Zero : newAnimation.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper reachable until the JNI call has returned, so its Java
				// reference cannot be released while Java is still using the handle in the
				// argument array.
				GC.KeepAlive (newAnimation);
			}
		}

		static Delegate GetAddValueCallback_Ljava_lang_Object_Lcom_airbnb_lottie_value_LottieValueCallback_Handler ()
		{
			if (cb_addValueCallback_Ljava_lang_Object_Lcom_airbnb_lottie_value_LottieValueCallback_ == null)
				cb_addValueCallback_Ljava_lang_Object_Lcom_airbnb_lottie_value_LottieValueCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_AddValueCallback_Ljava_lang_Object_Lcom_airbnb_lottie_value_LottieValueCallback_));
			return cb_addValueCallback_Ljava_lang_Object_Lcom_airbnb_lottie_value_LottieValueCallback_;
		}

		static void n_AddValueCallback_Ljava_lang_Object_Lcom_airbnb_lottie_value_LottieValueCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property, IntPtr native__callback)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var property = Java.Lang.Object.GetObject<Java.Lang.Object> (native_property, JniHandleOwnership.DoNotTransfer);
			var callback = Java.Lang.Object.GetObject<LottieValueCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.AddValueCallback (property, callback);
		}

		[Register ("addValueCallback", "(Ljava/lang/Object;Lcom/airbnb/lottie/value/LottieValueCallback;)V", "GetAddValueCallback_Ljava_lang_Object_Lcom_airbnb_lottie_value_LottieValueCallback_Handler")]
		[JavaTypeParameters (new string [] { "T" })]
		public virtual unsafe void AddValueCallback (Java.Lang.Object property, LottieValueCallback callback)
		{
			const string __id = "addValueCallback.(Ljava/lang/Object;Lcom/airbnb/lottie/value/LottieValueCallback;)V";
			// The property is turned into a new local reference instead of reading its Handle
			// directly. The finally block deletes that reference after the call, so repeated calls
			// do not fill the local reference table.
			IntPtr native_property = JNIEnv.ToLocalJniHandle (property);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_property);
				// The callback is passed through its existing Handle, so unlike the property it
				// needs no local reference to delete.
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : callback.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_property);
				GC.KeepAlive (property);
				GC.KeepAlive (callback);
			}
		}

		static Delegate GetDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_IHandler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_I == null)
				cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLI_V (n_Draw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_I));
			return cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_I;
		}

		/// <summary>
		/// parentAlpha arrives as a plain int and is passed to Draw unchanged. Only the canvas and
		/// the matrix need wrapping.
		/// </summary>
		static void n_Draw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_I (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, IntPtr native_parentMatrix, int parentAlpha)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var canvas = Java.Lang.Object.GetObject<Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			var parentMatrix = Java.Lang.Object.GetObject<Matrix> (native_parentMatrix, JniHandleOwnership.DoNotTransfer);
			__this.Draw (canvas, parentMatrix, parentAlpha);
		}

		[Register ("draw", "(Landroid/graphics/Canvas;Landroid/graphics/Matrix;I)V", "GetDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_IHandler")]
		public virtual unsafe void Draw (Canvas canvas, Matrix parentMatrix, int parentAlpha)
		{
			const string __id = "draw.(Landroid/graphics/Canvas;Landroid/graphics/Matrix;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (canvas == null ? IntPtr.Zero : canvas.Handle);
				__args [1] = new JniArgumentValue (parentMatrix == null ? IntPtr.Zero : parentMatrix.Handle);
				// Primitive arguments go straight into the JNI argument slot with no handle or
				// cleanup.
				__args [2] = new JniArgumentValue (parentAlpha);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (canvas);
				GC.KeepAlive (parentMatrix);
			}
		}

		static Delegate GetGetBlurMaskFilter_FHandler ()
		{
			if (cb_getBlurMaskFilter_F == null)
				cb_getBlurMaskFilter_F = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPF_L (n_GetBlurMaskFilter_F));
			return cb_getBlurMaskFilter_F;
		}

		/// <summary>
		/// The float radius arrives as a primitive. The returned filter is handed to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetBlurMaskFilter_F (IntPtr jnienv, IntPtr native__this, float radius)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetBlurMaskFilter (radius));
		}

		[Register ("getBlurMaskFilter", "(F)Landroid/graphics/BlurMaskFilter;", "GetGetBlurMaskFilter_FHandler")]
		public virtual unsafe BlurMaskFilter GetBlurMaskFilter (float radius)
		{
			const string __id = "getBlurMaskFilter.(F)Landroid/graphics/BlurMaskFilter;";
			// No try/finally here because the only argument is a primitive and there is no managed
			// wrapper to keep alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (radius);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned BlurMaskFilter reference is owned by the new wrapper, following the
			// same TransferLocalRef pattern as the property getters.
			return Java.Lang.Object.GetObject<BlurMaskFilter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetGetBounds_Landroid_graphics_RectF_Landroid_graphics_Matrix_ZHandler ()
		{
			if (cb_getBounds_Landroid_graphics_RectF_Landroid_graphics_Matrix_Z == null)
				cb_getBounds_Landroid_graphics_RectF_Landroid_graphics_Matrix_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLZ_V (n_GetBounds_Landroid_graphics_RectF_Landroid_graphics_Matrix_Z));
			return cb_getBounds_Landroid_graphics_RectF_Landroid_graphics_Matrix_Z;
		}

		/// <summary>
		/// The wrapped outBounds refers to the same Java RectF that the caller passed, so whatever
		/// an override writes into it is visible to Java when the call returns.
		/// </summary>
		static void n_GetBounds_Landroid_graphics_RectF_Landroid_graphics_Matrix_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_outBounds, IntPtr native_parentMatrix, bool applyParents)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var outBounds = Java.Lang.Object.GetObject<RectF> (native_outBounds, JniHandleOwnership.DoNotTransfer);
			var parentMatrix = Java.Lang.Object.GetObject<Matrix> (native_parentMatrix, JniHandleOwnership.DoNotTransfer);
			__this.GetBounds (outBounds, parentMatrix, applyParents);
		}

		[Register ("getBounds", "(Landroid/graphics/RectF;Landroid/graphics/Matrix;Z)V", "GetGetBounds_Landroid_graphics_RectF_Landroid_graphics_Matrix_ZHandler")]
		public virtual unsafe void GetBounds (RectF outBounds, Matrix parentMatrix, bool applyParents)
		{
			const string __id = "getBounds.(Landroid/graphics/RectF;Landroid/graphics/Matrix;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (outBounds == null ? IntPtr.Zero : outBounds.Handle);
				__args [1] = new JniArgumentValue (parentMatrix == null ? IntPtr.Zero : parentMatrix.Handle);
				// applyParents travels as a JNI boolean in the third slot, matching the Z in the
				// signature.
				__args [2] = new JniArgumentValue (applyParents);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (outBounds);
				GC.KeepAlive (parentMatrix);
			}
		}

		static Delegate GetOnValueChangedHandler ()
		{
			if (cb_onValueChanged == null)
				cb_onValueChanged = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OnValueChanged));
			return cb_onValueChanged;
		}

		/// <summary>
		/// Listener entry point from the base keyframe animation interface this class implements.
		/// It takes no arguments, so only the this reference needs resolving.
		/// </summary>
		static void n_OnValueChanged (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnValueChanged ();
		}

		[Register ("onValueChanged", "()V", "GetOnValueChangedHandler")]
		public virtual unsafe void OnValueChanged ()
		{
			const string __id = "onValueChanged.()V";
			// With no arguments there is nothing to keep alive, so no try/finally is needed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetRemoveAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_Handler ()
		{
			if (cb_removeAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_ == null)
				cb_removeAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RemoveAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_));
			return cb_removeAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_;
		}

		static void n_RemoveAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_animation)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The animation is a borrowed reference, wrapped with DoNotTransfer, mirroring the
			// AddAnimation callback.
			var animation = Java.Lang.Object.GetObject<BaseKeyframeAnimation> (native_animation, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAnimation (animation);
		}

		[Register ("removeAnimation", "(Lcom/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation;)V", "GetRemoveAnimation_Lcom_airbnb_lottie_animation_keyframe_BaseKeyframeAnimation_Handler")]
		public virtual unsafe void RemoveAnimation (BaseKeyframeAnimation animation)
		{
			const string __id = "removeAnimation.(Lcom/airbnb/lottie/animation/keyframe/BaseKeyframeAnimation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null animation is forwarded to Java as a null reference; it is not rejected on
				// the managed side.
				__args [0] = new JniArgumentValue (animation == null ? IntPtr.Zero : animation.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (animation);
			}
		}

		static Delegate GetResolveKeyPath_Lcom_airbnb_lottie_model_KeyPath_ILjava_util_List_Lcom_airbnb_lottie_model_KeyPath_Handler ()
		{
			if (cb_resolveKeyPath_Lcom_airbnb_lottie_model_KeyPath_ILjava_util_List_Lcom_airbnb_lottie_model_KeyPath_ == null)
				cb_resolveKeyPath_Lcom_airbnb_lottie_model_KeyPath_ILjava_util_List_Lcom_airbnb_lottie_model_KeyPath_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLILL_V (n_ResolveKeyPath_Lcom_airbnb_lottie_model_KeyPath_ILjava_util_List_Lcom_airbnb_lottie_model_KeyPath_));
			return cb_resolveKeyPath_Lcom_airbnb_lottie_model_KeyPath_ILjava_util_List_Lcom_airbnb_lottie_model_KeyPath_;
		}

		static void n_ResolveKeyPath_Lcom_airbnb_lottie_model_KeyPath_ILjava_util_List_Lcom_airbnb_lottie_model_KeyPath_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyPath, int depth, IntPtr native_accumulator, IntPtr native_currentPartialKeyPath)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var keyPath = Java.Lang.Object.GetObject<KeyPath> (native_keyPath, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle gives a managed IList view backed by the Java list, so matches an
			// override adds to the accumulator land in the list the Java caller passed in.
			var accumulator = JavaList<KeyPath>.FromJniHandle (native_accumulator, JniHandleOwnership.DoNotTransfer);
			var currentPartialKeyPath = Java.Lang.Object.GetObject<KeyPath> (native_currentPartialKeyPath, JniHandleOwnership.DoNotTransfer);
			// depth is a primitive int and goes to the override unchanged, next to the two key
			// paths and the accumulator.
			__this.ResolveKeyPath (keyPath, depth, accumulator, currentPartialKeyPath);
		}

		[Register ("resolveKeyPath", "(Lcom/airbnb/lottie/model/KeyPath;ILjava/util/List;Lcom/airbnb/lottie/model/KeyPath;)V", "GetResolveKeyPath_Lcom_airbnb_lottie_model_KeyPath_ILjava_util_List_Lcom_airbnb_lottie_model_KeyPath_Handler")]
		public virtual unsafe void ResolveKeyPath (KeyPath keyPath, int depth, IList<KeyPath> accumulator, KeyPath currentPartialKeyPath)
		{
			const string __id = "resolveKeyPath.(Lcom/airbnb/lottie/model/KeyPath;ILjava/util/List;Lcom/airbnb/lottie/model/KeyPath;)V";
			// The accumulator is converted to a local JNI list reference before the call. The
			// finally block deletes that reference afterwards, separately from keeping the managed
			// list alive.
			IntPtr native_accumulator = JavaList<KeyPath>.ToLocalJniHandle (accumulator);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (keyPath == null ? IntPtr.Zero : keyPath.Handle);
				__args [1] = new JniArgumentValue (depth);
				__args [2] = new JniArgumentValue (native_accumulator);
				// currentPartialKeyPath goes in the fourth slot, after depth and the accumulator,
				// matching the order in the JNI signature.
				__args [3] = new JniArgumentValue (currentPartialKeyPath == null ? IntPtr.Zero : currentPartialKeyPath.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_accumulator);
				GC.KeepAlive (keyPath);
				GC.KeepAlive (accumulator);
				GC.KeepAlive (currentPartialKeyPath);
			}
		}

		static Delegate GetSetContents_Ljava_util_List_Ljava_util_List_Handler ()
		{
			if (cb_setContents_Ljava_util_List_Ljava_util_List_ == null)
				cb_setContents_Ljava_util_List_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_SetContents_Ljava_util_List_Ljava_util_List_));
			return cb_setContents_Ljava_util_List_Ljava_util_List_;
		}

		static void n_SetContents_Ljava_util_List_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentsBefore, IntPtr native_contentsAfter)
		{
			var __this = Java.Lang.Object.GetObject<BaseLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both content lists are wrapped as Java-backed IList views with DoNotTransfer, so the
			// override reads the Java caller's lists directly.
			var contentsBefore = JavaList<IContent>.FromJniHandle (native_contentsBefore, JniHandleOwnership.DoNotTransfer);
			var contentsAfter = JavaList<IContent>.FromJniHandle (native_contentsAfter, JniHandleOwnership.DoNotTransfer);
			__this.SetContents (contentsBefore, contentsAfter);
		}

		[Register ("setContents", "(Ljava/util/List;Ljava/util/List;)V", "GetSetContents_Ljava_util_List_Ljava_util_List_Handler")]
		public virtual unsafe void SetContents (IList<IContent> contentsBefore, IList<IContent> contentsAfter)
		{
			const string __id = "setContents.(Ljava/util/List;Ljava/util/List;)V";
			// Both lists are converted before the try block. If the second conversion throws, the
			// first local reference is not deleted by the finally block.
			IntPtr native_contentsBefore = JavaList<IContent>.ToLocalJniHandle (contentsBefore);
			IntPtr native_contentsAfter = JavaList<IContent>.ToLocalJniHandle (contentsAfter);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_contentsBefore);
				__args [1] = new JniArgumentValue (native_contentsAfter);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each list's local reference is deleted once the call ends, even if the Java
				// method throws, so those slots do not pile up across repeated calls.
				JNIEnv.DeleteLocalRef (native_contentsBefore);
				JNIEnv.DeleteLocalRef (native_contentsAfter);
				GC.KeepAlive (contentsBefore);
				GC.KeepAlive (contentsAfter);
			}
		}
	}

	/// <summary>
	/// Registered under the same Java class name as BaseLayer, so it wraps the same Java objects
	/// through a concrete managed type.
	/// </summary>
	[Register ("com/airbnb/lottie/model/layer/BaseLayer", DoNotGenerateAcw = true)]
	internal class BaseLayerInvoker : BaseLayer
	{
		/// <summary>
		/// A separate table keyed to the invoker type makes ThresholdType match an invoker
		/// instance's own type, so calls made through it use ordinary virtual dispatch on the Java
		/// object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/model/layer/BaseLayer", typeof (BaseLayerInvoker));

		/// <summary>
		/// Passes the handle and ownership straight to the BaseLayer constructor and adds no state
		/// of its own.
		/// </summary>
		public BaseLayerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
