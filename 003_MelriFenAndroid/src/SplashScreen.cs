/*
 * Launcher activity that shows the system splash screen and records incoming deep links and push
 * intents. It handles the custom melrifen scheme and verified https links. The intent's data is
 * converted into a DeepLink for DeepLinkManager both on creation and when a new intent reaches the
 * existing single-task instance.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using MelriFen.Core.Utils;
using MvvmCross.Platforms.Android.Views;
using Plugin.Firebase.CloudMessaging;

namespace MelriFen.Android
{
    [Activity(Theme = "@style/Theme.Melrifen.Splash", LaunchMode = LaunchMode.SingleTask, Name = "melrifen.SplashScreen",
        MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, Exported = true)]
    [IntentFilter(new[] { "android.intent.action.VIEW" }, DataScheme = "melrifen",
        Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" })]
    [IntentFilter(new[] { "android.intent.action.VIEW" },
        Categories = new[] { "android.intent.category.BROWSABLE", "android.intent.category.DEFAULT" },
        DataScheme = "https", DataHost = "app.carsharing.example", AutoVerify = true)]
    public class SplashScreen : MvxStartActivity
    {
        public SplashScreen() : base(0)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            var splashScreen = AndroidX.Core.SplashScreen.SplashScreen.InstallSplashScreen(this);
            base.OnCreate(savedInstanceState);
            // The condition always returns true, so the splash is never dismissed by this
            // activity's own content.
            splashScreen.SetKeepOnScreenCondition(new SplashKeepKeepOnScreenCondition());
            FirebaseCloudMessagingImplementation.OnNewIntent(Intent);

            if (Intent?.Data?.Scheme != null)
            {
                // A missing host or path becomes an empty string; for example, a melrifen link
                // with no host yields Domain and Path both empty.
                DeepLinkManager.SetActiveDeepLink(new DeepLink
                {
                    Scheme = Intent.Data.Scheme,
                    Domain = Intent.Data.Host ?? string.Empty,
                    Path = Intent.Data.Path ?? string.Empty
                });
            }

            // When the activity is not the root of its task it finishes, after the push intent and
            // deep link above have already been recorded.
            if (!IsTaskRoot)
            {
                Finish();
            }
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Same handling as in OnCreate, for intents delivered to the running instance under
            // SingleTask launch mode.
            FirebaseCloudMessagingImplementation.OnNewIntent(intent);

            if (intent?.Data?.Scheme != null)
            {
                DeepLinkManager.SetActiveDeepLink(new DeepLink
                {
                    Scheme = intent.Data.Scheme,
                    Domain = intent.Data.Host ?? string.Empty,
                    Path = intent.Data.Path ?? string.Empty
                });
            }
        }

        private sealed class SplashKeepKeepOnScreenCondition : Java.Lang.Object, AndroidX.Core.SplashScreen.SplashScreen.IKeepOnScreenCondition
        {
            public bool ShouldKeepOnScreen() => true;
        }
    }
}
