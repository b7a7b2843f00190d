// Stand-in for the Android host's Mono.Android surface (android.animation.Animator with its AnimatorListener, and
// ValueAnimator): the animator type that animation listeners are told about. Added for the Lottie view, which
// tells its listeners of its own playback.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Animation
{
	[Register ("android/animation/Animator", DoNotGenerateAcw = true)]
	public abstract partial class Animator : Java.Lang.Object
	{
		[Register ("android/animation/Animator$AnimatorListener", "", "Android.Animation.Animator/IAnimatorListenerInvoker")]
		public partial interface IAnimatorListener : IJavaObject, IJavaPeerable
		{
			void OnAnimationCancel (Animator animation);

			void OnAnimationEnd (Animator animation);

			void OnAnimationRepeat (Animator animation);

			void OnAnimationStart (Animator animation);
		}
	}

	[Register ("android/animation/ValueAnimator", DoNotGenerateAcw = true)]
	public partial class ValueAnimator : Animator
	{
		public const int Infinite = -1;

		public ValueAnimator () { }
	}
}
