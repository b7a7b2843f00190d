/*
 * Android application entry point for the MvvmCross app built from Setup and App. On creation it
 * initializes crash reporting, analytics, dialogs, in-app messaging and maps, and stores the
 * application context in a static property. It then prepares push notification channels and
 * requests the messaging token. Finally it observes the process lifecycle, so going to background
 * triggers the state machine's Sleep and coming back triggers Resume, both off the main thread.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Tasks;
using Android.OS;
using Android.Runtime;
using AndroidX.Lifecycle;
using MelriFen.Android.Controls;
using MelriFen.Android.Controls.Bindings;
using MelriFen.Android.Services;
using MelriFen.Android.Utils;
using MelriFen.Core;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Business.EvvaDor;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Services.Business.DriverLicense;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Services.Internal.PushNotifications;
using MelriFen.Core.Services.Internal.StateMachine;
using MelriFen.Core.Utils;
using Com.Evvador.Android.Sdk;
using Firebase;
using Intercom;
using Intercom.Android;
using Java.Interop;
using MvvmCross;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.Platforms.Android.Binding.Target;
using MvvmCross.Platforms.Android.Views;
using Valdalor.Android;
using Valdalor.Core;
using Plugin.Firebase.Analytics;
using Plugin.Firebase.CloudMessaging;
using Plugin.Firebase.Core.Platforms.Android;
using Plugin.Firebase.Crashlytics;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Task = System.Threading.Tasks.Task;
using Logger = MelriFen.Core.Utils.Logger;

namespace MelriFen.Android
{
    [Application]
    public class MainApplication: MvxAndroidApplication<Setup, App>, ILifecycleObserver, IOnMapsSdkInitializedCallback
    {
        /// <summary>
        /// DynamicDependency keeps all members of the named messaging service types when the linker
        /// trims assemblies, even though no code here references them directly.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.All, "Plugin.Firebase.CloudMessaging.Platforms.Android.MyFirebaseMessagingService", "Plugin.Firebase.CloudMessaging")]
        [DynamicDependency(DynamicallyAccessedMemberTypes.All, "Com.Evvador.Android.Sdk.Pushnotification", "EvvaDor.Bindings.Android")]
        public MainApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Filled in OnCreate with Application.Context; it stays null until then.
        /// </summary>
        public static Context MainAppContext { get; set; }

        public override void OnCreate()
        {
            ActivityLifecycleCallback.Register(this);
            base.OnCreate();
            CrossFirebase.Initialize(MainView.Instance);
            
            CrossFirebaseCrashlytics.Current.SetCrashlyticsCollectionEnabled(true);
            FirebaseAnalyticsImplementation.Initialize(MainView.Instance);

            Acr.UserDialogs.UserDialogs.Init(this);
            
            IntercomAndroidInitializer.Initialize(this, "YOUR_INTERCOM_API_KEY", "YOUR_INTERCOM_APP_ID");
            
            MapsInitializer.Initialize(this, MapsInitializer.Renderer.Latest, this);
            MainAppContext = Application.Context;
            SetupPushNotifications();

            // Added last, so lifecycle callbacks to this object start only after all the
            // initialization above has run.
            ProcessLifecycleOwner.Get().Lifecycle.AddObserver(this);
        }

        [Lifecycle.Event.OnStop]
        [Export]
        public void OnAppBackgrounded()
        {
            // Posts Sleep to the app state machine on a worker thread, keeping the main thread
            // free.
            Task.Run(() => Mvx.IoCProvider.Resolve<IAppStateMachine>().TriggerState(AppTrigger.Sleep));
        }

        [Lifecycle.Event.OnStart]
        [Export]
        public void OnAppForegrounded()
        {
            Task.Run(() =>
            {
                // Resume is triggered only when the state machine is registered and not already in
                // Foreground. A start before IoC setup, or a repeated start, therefore does
                // nothing.
                if (Mvx.IoCProvider.CanResolve<IAppStateMachine>())
                {
                    if (Mvx.IoCProvider.Resolve<IAppStateMachine>().CurrentState != AppState.Foreground)
                    {
                        Mvx.IoCProvider.Resolve<IAppStateMachine>().TriggerState(AppTrigger.Resume);
                    }
                }
            });
        }
        
        private void SetupPushNotifications()
        {
            // Notification channels exist only from Android 8.0 (API 26). Older versions skip
            // channel creation but still get the icon and token request below.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // For a package named a.b, the channel id is a.b.general; the same id is given to
                // the messaging implementation as its ChannelId.
                var channelId = Application.Context.PackageName + ".general";
                var notificationManager = (NotificationManager)Application.Context.GetSystemService(NotificationService);
                var channel = new NotificationChannel(channelId, "General", NotificationImportance.Default);
                notificationManager.CreateNotificationChannel(channel);
                FirebaseCloudMessagingImplementation.ChannelId = channelId;
                CreateChannelsForEvvaDor();
            }

            FirebaseCloudMessagingImplementation.SmallIconRef = Resource.Drawable.ic_notifications_test;
            // Token retrieval is asynchronous; TokenListener stores the result when the task
            // completes.
            Firebase.Messaging.FirebaseMessaging.Instance.GetToken().AddOnCompleteListener(new TokenListener());
        }

        /// <summary>
        /// Failures here are only logged, so push setup continues without the EvvaDor channel.
        /// </summary>
        private void CreateChannelsForEvvaDor()
        {
            try
            {
                var manager = (NotificationManager) Application.Context.GetSystemService(NotificationService);
                if (manager == null)
                {
                    return;
                }

                // Calling this on every start is allowed; for an existing id, Android keeps the
                // user's importance setting.
                var channel = new NotificationChannel("EvvadorChannel", "Melrifen", NotificationImportance.Default)
                {
                    Description = "Melrifen messages"
                };
                channel.SetShowBadge(true);
                manager.CreateNotificationChannel(channel);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        public void OnMapsSdkInitialized(MapsInitializer.Renderer renderer)
        {
        }

        /// <summary>
        /// Receives the messaging token task. On success the token string is stored on the push
        /// notification service; a failed task is ignored.
        /// </summary>
        class TokenListener : Java.Lang.Object, IOnCompleteListener
        {
            public void OnComplete(global::Android.Gms.Tasks.Task task)
            {
                if (task.IsSuccessful)
                {
                    Mvx.IoCProvider.Resolve<IPushNotificationService>().Token = task.Result.ToString();
                }
            }
        }
    }
}
