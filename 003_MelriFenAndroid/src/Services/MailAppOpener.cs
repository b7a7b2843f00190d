/*
 * Opens a chooser built around Gmail, with Outlook added as an extra initial entry, and starts it
 * from the main view as a new task. It returns false when nothing resolves the chooser or when any
 * step throws, and true once the chooser has been started.
 */
using Android.Content;
using Android.OS;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;

namespace MelriFen.Android.Services;

public class MailAppOpener : IMailAppOpener
{
    private const string GmailPackageName = "com.google.android.gm";
    private const string OutlookPackageName = "com.microsoft.office.outlook";
    
    private const string GmailActivityName = "com.google.android.gm.GmailActivity";
    private const string OutlookActivityName = "com.microsoft.office.outlook.MainActivity";
    
    public Task<bool> OpenMailApp()
    {
        try
        {
            var packageManager = MainView.Instance.PackageManager;

            var gmailIntent = new Intent(Intent.ActionMain);
            // Each intent names one explicit activity by package and class, so it matches only an
            // installed app that has that activity.
            gmailIntent.SetClassName(GmailPackageName, GmailActivityName);
            var outlookIntent = new Intent(Intent.ActionMain);
            outlookIntent.SetClassName(OutlookPackageName, OutlookActivityName);

            var chooser = Intent.CreateChooser(gmailIntent, "UserDialogs.OpenMailAppTitle".GetTranslated());
            // NewTask with ClearTask starts the chooser in a fresh task and clears any existing
            // task for it.
            chooser.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            
            // Workaround to show all email apps
            chooser.PutExtra("android.intent.extra.INITIAL_INTENTS", new IParcelable[] { outlookIntent });
            
            // A null result means no activity can handle the chooser, so false is returned without
            // trying to start it.
            if (chooser.ResolveActivity(packageManager) == null)
            {
                return Task.FromResult(false);
            }

            MainView.Instance.StartActivity(chooser);
            return Task.FromResult(true);
        }
        catch (Exception ex)
        {
            Logger.Error(ex);
            return Task.FromResult(false);
        }
    }
}
