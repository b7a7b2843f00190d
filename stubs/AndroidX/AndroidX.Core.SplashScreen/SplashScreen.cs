// Stand-in for the AndroidX Core SplashScreen binding (androidx.core.splashscreen.SplashScreen): installing it on
// an activity gives the splash screen object, which keeps the condition that holds it on the screen.
using System;
using Android.App;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Core.SplashScreen
{
	[Register ("androidx/core/splashscreen/SplashScreen", DoNotGenerateAcw = true)]
	public sealed partial class SplashScreen : Java.Lang.Object
	{
		IKeepOnScreenCondition keepOnScreenCondition;

		SplashScreen ()
		{
		}

		internal SplashScreen (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static SplashScreen InstallSplashScreen (Activity activity) => new SplashScreen ();

		public void SetKeepOnScreenCondition (IKeepOnScreenCondition condition) => keepOnScreenCondition = condition;

		// Whether the splash is still to be shown, as the condition answers (none: it goes at the first frame).
		public bool ShouldKeepOnScreen => keepOnScreenCondition?.ShouldKeepOnScreen () ?? false;

		[Register ("androidx/core/splashscreen/SplashScreen$KeepOnScreenCondition", "", "AndroidX.Core.SplashScreen.SplashScreen/IKeepOnScreenConditionInvoker")]
		public partial interface IKeepOnScreenCondition : IJavaObject, IJavaPeerable
		{
			bool ShouldKeepOnScreen ();
		}
	}
}
