// Binding of com.airbnb.lottie.LottieAnimationView in this part's generated style, standing in for the Lottie
// view (an ImageView subclass): as the JNI calls reach no Java peer here, the view keeps its playback state
// (animation, progress, speed, repeat count, frame limits, whether it plays) on the managed side; with no
// composition to time, a playback that is not endless ends on the main thread's loop right after it starts,
// telling the animator listeners.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']"
	[global::Android.Runtime.Register ("com/airbnb/lottie/LottieAnimationView", DoNotGenerateAcw=true)]
	public partial class LottieAnimationView : global::Android.Widget.ImageView {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/LottieAnimationView", typeof (LottieAnimationView));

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

		// The animator the listeners are told about (LottieValueAnimator in the Java library).
		readonly global::Android.Animation.ValueAnimator animator = new global::Android.Animation.ValueAnimator ();
		readonly List<global::Android.Animation.Animator.IAnimatorListener> animatorListeners = new List<global::Android.Animation.Animator.IAnimatorListener> ();
		float progress;
		float speed = 1f;
		int repeatCount;
		bool isAnimating;
		int playback;

		protected LottieAnimationView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// The constructors go through the host view's own, which keep the context and attributes.
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe LottieAnimationView (global::Android.Content.Context? context) : base (context)
		{
			const string __id = "(Landroid/content/Context;)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe LottieAnimationView (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs) : base (context, attrs)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe LottieAnimationView (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				__args [2] = new JniArgumentValue (defStyleAttr);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		public unsafe bool IsAnimating {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='isAnimating' and count(parameter)=0]"
			[Register ("isAnimating", "()Z", "")]
			get {
				const string __id = "isAnimating.()Z";
				_members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return isAnimating;
			}
		}

		/// <summary>The raw resource of the animation set last (0: none).</summary>
		public int AnimationResId { get; private set; }

		/// <summary>The frame limits set on playback (null: the composition's own).</summary>
		public int? MinFrameLimit { get; private set; }

		public int? MaxFrameLimit { get; private set; }

		public unsafe float Progress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='getProgress' and count(parameter)=0]"
			[Register ("getProgress", "()F", "")]
			get {
				const string __id = "getProgress.()F";
				_members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				return progress;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='setProgress' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setProgress", "(F)V", "")]
			set {
				const string __id = "setProgress.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				progress = Math.Clamp (value, 0f, 1f);
			}
		}

		public unsafe int RepeatCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='getRepeatCount' and count(parameter)=0]"
			[Register ("getRepeatCount", "()I", "")]
			get {
				const string __id = "getRepeatCount.()I";
				_members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return repeatCount;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='setRepeatCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setRepeatCount", "(I)V", "")]
			set {
				const string __id = "setRepeatCount.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				repeatCount = value;
			}
		}

		public unsafe float Speed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='getSpeed' and count(parameter)=0]"
			[Register ("getSpeed", "()F", "")]
			get {
				const string __id = "getSpeed.()F";
				_members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				return speed;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='setSpeed' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setSpeed", "(F)V", "")]
			set {
				const string __id = "setSpeed.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				speed = value;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='addAnimatorListener' and count(parameter)=1 and parameter[1][@type='android.animation.Animator.AnimatorListener']]"
		[Register ("addAnimatorListener", "(Landroid/animation/Animator$AnimatorListener;)V", "")]
		public unsafe void AddAnimatorListener (global::Android.Animation.Animator.IAnimatorListener? listener)
		{
			const string __id = "addAnimatorListener.(Landroid/animation/Animator$AnimatorListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				if (listener != null)
					animatorListeners.Add (listener);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='pauseAnimation' and count(parameter)=0]"
		[Register ("pauseAnimation", "()V", "")]
		public unsafe void PauseAnimation ()
		{
			const string __id = "pauseAnimation.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			// A pause keeps the progress and drops the end of the playback under way.
			isAnimating = false;
			playback++;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='playAnimation' and count(parameter)=0]"
		[Register ("playAnimation", "()V", "")]
		public unsafe void PlayAnimation ()
		{
			const string __id = "playAnimation.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);

			var current = ++playback;
			isAnimating = true;
			// Playing from the end starts over, as the library does.
			if ((speed >= 0 && progress >= 1f) || (speed < 0 && progress <= 0f))
				progress = speed < 0 ? 1f : 0f;
			foreach (var listener in animatorListeners.ToArray ())
				listener.OnAnimationStart (animator);
			if (repeatCount == global::Android.Animation.ValueAnimator.Infinite)
				return;
			global::Android.App.DeviceHost.RunOnMainThread (() => {
				if (current != playback || !isAnimating)
					return;
				for (int i = 0; i < repeatCount; i++)
					foreach (var listener in animatorListeners.ToArray ())
						listener.OnAnimationRepeat (animator);
				isAnimating = false;
				progress = speed < 0 ? 0f : 1f;
				foreach (var listener in animatorListeners.ToArray ())
					listener.OnAnimationEnd (animator);
			});
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='setAnimation' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAnimation", "(I)V", "")]
		public unsafe void SetAnimation (int rawRes)
		{
			const string __id = "setAnimation.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rawRes);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			AnimationResId = rawRes;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='setMaxFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMaxFrame", "(I)V", "")]
		public unsafe void SetMaxFrame (int maxFrame)
		{
			const string __id = "setMaxFrame.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (maxFrame);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			MaxFrameLimit = maxFrame;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieAnimationView']/method[@name='setMinAndMaxFrame' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setMinAndMaxFrame", "(II)V", "")]
		public unsafe void SetMinAndMaxFrame (int minFrame, int maxFrame)
		{
			const string __id = "setMinAndMaxFrame.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (minFrame);
			__args [1] = new JniArgumentValue (maxFrame);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			MinFrameLimit = minFrame;
			MaxFrameLimit = maxFrame;
		}
	}
}
