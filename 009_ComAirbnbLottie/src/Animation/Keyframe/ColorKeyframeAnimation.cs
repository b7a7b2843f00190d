/*
 * Wraps the Java ColorKeyframeAnimation so managed code can build one from a list of Keyframe
 * objects and read its color as an int. Every call resolves its Java class and method IDs through
 * _members by JNI name and signature. Calls from managed code pack arguments into a stackalloc
 * JniArgumentValue array and invoke the Java method virtually. Calls from Java arrive at the
 * static n_ methods, which find the managed peer and call the matching virtual member, so a
 * managed override runs. The runtime obtains these n_ methods through the handler named in each
 * Register attribute.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Keyframe {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='ColorKeyframeAnimation']"
	[global::Android.Runtime.Register ("com/airbnb/lottie/animation/keyframe/ColorKeyframeAnimation", DoNotGenerateAcw=true)]
	public partial class ColorKeyframeAnimation : global::Com.Airbnb.Lottie.Animation.Keyframe.BaseKeyframeAnimation {
		/// <summary>
		/// Ties this managed type to the JNI class name; every constructor and member below looks
		/// up its Java IDs here, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/animation/keyframe/ColorKeyframeAnimation", typeof (ColorKeyframeAnimation));

		/// <summary>
		/// Handle of the Java class object; it is declared new so this type exposes its own class
		/// instead of the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's table, so base-class code resolves members against
		/// ColorKeyframeAnimation rather than BaseKeyframeAnimation.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1930:Use PascalCase for named elements",
		                                                          Justification = "Conforming to Android convention")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// maps to, for the runtime to compare with an object's actual type when it dispatches
		/// calls.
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
		/// Wraps a Java object that already exists, for example one returned from Java; transfer
		/// says whether the wrapper takes over the given JNI reference.
		/// </summary>
		protected ColorKeyframeAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Creates a new Java object from keyframes. The base call passes IntPtr.Zero, so no Java
		/// object exists until the steps below build it.
		/// </summary>
		[Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe ColorKeyframeAnimation (global::System.Collections.Generic.IList<global::Com.Airbnb.Lottie.Value.Keyframe>? keyframes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/util/List;)V";

			// A nonzero handle means the Java side already created this object and the runtime is
			// only attaching the managed peer, so a second Java instance must not be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Turns the managed list into a local JNI reference to a java.util.List; the finally
			// block releases that temporary reference.
			IntPtr native_keyframes = global::Android.Runtime.JavaList<global::Com.Airbnb.Lottie.Value.Keyframe>.ToLocalJniHandle (keyframes);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyframes);
				// StartCreateInstance allocates the Java object for the runtime type, so a managed
				// subclass gets its own Java class. SetHandle takes over the returned local
				// reference before FinishCreateInstance runs the List constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_keyframes);
				// KeepAlive keeps keyframes reachable until the Java constructor has returned.
				global::System.GC.KeepAlive (keyframes);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getIntValue(); it is built on first request and then
		/// reused.
		/// </summary>
		static Delegate? cb_getIntValue;
		static Delegate GetGetIntValueHandler ()
		{
			if (cb_getIntValue is null)
				cb_getIntValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIntValue);
			return cb_getIntValue;
		}

		static int n_GetIntValue (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for native__this without taking over its reference, then
			// reads IntValue so that any managed override supplies the int.
			return global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Animation.Keyframe.ColorKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IntValue;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='ColorKeyframeAnimation']/method[@name='getIntValue' and count(parameter)=0]"
		public virtual unsafe int IntValue {
			[Register ("getIntValue", "()I", "GetGetIntValueHandler")]
			get {
				const string __id = "getIntValue.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to the two-argument getIntValue.
		/// </summary>
		static Delegate? cb_getIntValue_Lcom_airbnb_lottie_value_Keyframe_F;
		static Delegate GetGetIntValue_Lcom_airbnb_lottie_value_Keyframe_FHandler ()
		{
			if (cb_getIntValue_Lcom_airbnb_lottie_value_Keyframe_F is null)
				cb_getIntValue_Lcom_airbnb_lottie_value_Keyframe_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_I) n_GetIntValue_Lcom_airbnb_lottie_value_Keyframe_F);
			return cb_getIntValue_Lcom_airbnb_lottie_value_Keyframe_F;
		}

		static int n_GetIntValue_Lcom_airbnb_lottie_value_Keyframe_F (IntPtr jnienv, IntPtr native__this, IntPtr native_keyframe, float keyframeProgress)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Animation.Keyframe.ColorKeyframeAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var keyframe = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Value.Keyframe> (native_keyframe, JniHandleOwnership.DoNotTransfer);
			// Wraps native_keyframe as a managed Keyframe, which gives null for a null handle.
			// keyframeProgress is passed to GetIntValue unchanged.
			return __this.GetIntValue (keyframe, keyframeProgress);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.animation.keyframe']/class[@name='ColorKeyframeAnimation']/method[@name='getIntValue' and count(parameter)=2 and parameter[1][@type='com.airbnb.lottie.value.Keyframe'] and parameter[2][@type='float']]"
		[Register ("getIntValue", "(Lcom/airbnb/lottie/value/Keyframe;F)I", "GetGetIntValue_Lcom_airbnb_lottie_value_Keyframe_FHandler")]
		public virtual unsafe int GetIntValue (global::Com.Airbnb.Lottie.Value.Keyframe? keyframe, float keyframeProgress)
		{
			// Returns the result of Java getIntValue(Keyframe, float). A null keyframe is sent as
			// a null reference. KeepAlive keeps keyframe reachable so its handle stays valid for
			// the whole call.
			const string __id = "getIntValue.(Lcom/airbnb/lottie/value/Keyframe;F)I";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((keyframe == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyframe).Handle);
				__args [1] = new JniArgumentValue (keyframeProgress);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (keyframe);
			}
		}

	}
}
