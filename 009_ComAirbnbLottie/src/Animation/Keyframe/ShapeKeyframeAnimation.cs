/*
 * Wraps a Java keyframe animation built from a list of keyframes. It returns an Android Path for a
 * keyframe and a progress value, and accepts a list of shape modifier contents. Both GetValue and
 * SetShapeModifiers call the Java method through the shared _members table. Each also has a cached
 * delegate and an n_ method through which Java reaches a managed override. Lists cross as new
 * java.util.List local references that are deleted after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Keyframe {
	[global::Android.Runtime.Register ("com/airbnb/lottie/animation/keyframe/ShapeKeyframeAnimation", DoNotGenerateAcw=true)]
	public class ShapeKeyframeAnimation : global::Com.Airbnb.Lottie.Animation.Keyframe.BaseKeyframeAnimation {
		/// <summary>
		/// Links this managed type to its Java class. Constructor and method calls below are
		/// resolved through it by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/animation/keyframe/ShapeKeyframeAnimation", typeof (ShapeKeyframeAnimation));

		/// <summary>
		/// Hides the base class's class_ref so this type reports its own Java class handle.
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
		/// ThresholdClass and ThresholdType hand this class's Java handle and managed type to the
		/// binding runtime.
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
		/// Wraps an existing Java object. transfer tells the base whether the given reference is
		/// taken over.
		/// </summary>
		protected ShapeKeyframeAnimation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe ShapeKeyframeAnimation (global::System.Collections.Generic.IList<global::Com.Airbnb.Lottie.Value.Keyframe>? keyframes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/util/List;)V";

			// Skips creating a Java object when a peer is already attached to this instance.
			if (Handle != IntPtr.Zero)
				return;

			var native_keyframes = global::Android.Runtime.JavaList<global::Com.Airbnb.Lottie.Value.Keyframe>.ToLocalJniHandle (keyframes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyframes);
				// GetType() allows a managed subclass. SetHandle attaches the new reference and
				// takes ownership of it before FinishCreateInstance completes construction on
				// this.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees the temporary list reference and keeps keyframes reachable until the Java
				// constructor has returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_keyframes);
				global::System.GC.KeepAlive (keyframes);
			}
		}

		static Delegate? cb_getValue_Lcom_airbnb_lottie_value_Keyframe_F;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and reuses it afterwards. GetValue's Register
		/// attribute names this method.
		/// </summary>
		static Delegate GetGetValue_Lcom_airbnb_lottie_value_Keyframe_FHandler ()
		{
			if (cb_getValue_Lcom_airbnb_lottie_value_Keyframe_F == null)
				cb_getValue_Lcom_airbnb_lottie_value_Keyframe_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_L) n_GetValue_Lcom_airbnb_lottie_value_Keyframe_F);
			return cb_getValue_Lcom_airbnb_lottie_value_Keyframe_F;
		}

		static IntPtr n_GetValue_Lcom_airbnb_lottie_value_Keyframe_F (IntPtr jnienv, IntPtr native__this, IntPtr native_keyframe, float keyframeProgress)
		{
			// Fetches wrappers without owning Java's references, so nothing is released here, then
			// dispatches to the virtual GetValue.
			var __this = global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Animation.Keyframe.ShapeKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var keyframe = global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Value.Keyframe> (native_keyframe, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle( __this.GetValue (keyframe, keyframeProgress));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getValue", "(Lcom/airbnb/lottie/value/Keyframe;F)Landroid/graphics/Path;", "GetGetValue_Lcom_airbnb_lottie_value_Keyframe_FHandler")]
		public virtual unsafe global::Android.Graphics.Path? GetValue (global::Com.Airbnb.Lottie.Value.Keyframe? keyframe, float keyframeProgress)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null becomes a zero handle on the Java side.
				__args [0] = new JniArgumentValue ((keyframe == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyframe).Handle);
				__args [1] = new JniArgumentValue (keyframeProgress);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getValue.(Lcom/airbnb/lottie/value/Keyframe;F)Landroid/graphics/Path;", this, __args);
				// Takes ownership of the Path reference Java returned.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Path> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (keyframe);
			}
		}

		static Delegate? cb_setShapeModifiers_Ljava_util_List_;
		#pragma warning disable 0169
		static Delegate GetSetShapeModifiers_Ljava_util_List_Handler ()
		{
			if (cb_setShapeModifiers_Ljava_util_List_ == null)
				cb_setShapeModifiers_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetShapeModifiers_Ljava_util_List_);
			return cb_setShapeModifiers_Ljava_util_List_;
		}

		static void n_SetShapeModifiers_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shapeModifiers)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Animation.Keyframe.ShapeKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java list without owning its reference, then calls the virtual
			// SetShapeModifiers so a managed override sees the list.
			var shapeModifiers = global::Android.Runtime.JavaList<global::Com.Airbnb.Lottie.Animation.Content.IShapeModifierContent>.FromJniHandle (native_shapeModifiers, JniHandleOwnership.DoNotTransfer)!;
			__this.SetShapeModifiers (shapeModifiers);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setShapeModifiers", "(Ljava/util/List;)V", "GetSetShapeModifiers_Ljava_util_List_Handler")]
		public virtual unsafe void SetShapeModifiers (global::System.Collections.Generic.IList<global::Com.Airbnb.Lottie.Animation.Content.IShapeModifierContent>? shapeModifiers)
		{
			// Copies the managed list into a Java list local reference for the call.
			var native_shapeModifiers = global::Android.Runtime.JavaList<global::Com.Airbnb.Lottie.Animation.Content.IShapeModifierContent>.ToLocalJniHandle (shapeModifiers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_shapeModifiers);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setShapeModifiers.(Ljava/util/List;)V", this, __args);
			} finally {
				// Deletes that reference whether or not the Java call threw, so local references
				// do not accumulate.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_shapeModifiers);
				global::System.GC.KeepAlive (shapeModifiers);
			}
		}

	}
}
