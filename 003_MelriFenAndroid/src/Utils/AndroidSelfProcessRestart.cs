/*
 * Restarts the app by handing off to this activity, which runs in its own ":self_restart" process.
 * The caller packs its own process id and the intent to relaunch into extras. The helper activity
 * then kills the caller's process, starts that intent, and exits its own process. The one-argument
 * overload looks up the package's launch intent and passes it to the two-argument overload.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using MelriFen.Core.Utils;

namespace MelriFen.Android.Utils;

/// <summary>
/// Restarts the application:
///    - This activity kills the main process
///    - Restarts the intent given to the activity (it will have a fresh activity instance provided Intent flags are set correctly)
///    - It then exit(0)s itself
/// </summary>
[Activity(Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.SingleTask, Process = ":self_restart")]
public class AndroidSelfProcessRestart : Activity
{
    private const string MainProcessPidKey = "self_restart_main_process_pid";
    private const string IntentToRestartKey = "self_restart_intent";

    public static void TriggerRestart(Context context)
    {
        var intent = context.PackageManager!.GetLaunchIntentForPackage(context.PackageName!);
        if (intent != null)
        {
            TriggerRestart(context, intent);
        }
        else
        {
            Logger.Error($"Self restart: could not determine intent object");
        }
    }

    public static void TriggerRestart(Context context, Intent nextIntent)
    {
        // NewTask with ClearTask clears any existing task, so the relaunched activity starts as a
        // fresh instance.
        nextIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);

        var intent = new Intent(context, typeof(AndroidSelfProcessRestart));
        intent.AddFlags(ActivityFlags.NewTask);
        // MyPid runs in the caller, so this is the pid of the process to kill.
        intent.PutExtra(MainProcessPidKey, Process.MyPid());
        intent.PutExtra(IntentToRestartKey, nextIntent);
        context.StartActivity(intent);
    }

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        // This activity runs in the separate process, so killing the caller's process does not
        // stop this code.
        Process.KillProcess(Intent!.GetIntExtra(MainProcessPidKey, -1));
        if (Intent.GetParcelableExtra(IntentToRestartKey) is Intent intent)
        {
            StartActivity(intent);
        }
        else
        {
            Logger.Error($"Self restart: intent from parcel is null");
        }
        Finish();
        // Finish alone would leave the ":self_restart" process running, so it is also exited.
        Java.Lang.Runtime.GetRuntime()!.Exit(0);
    }
}
