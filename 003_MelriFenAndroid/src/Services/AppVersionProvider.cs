/*
 * Reports the installed package's version name, read from the package manager on every access, or
 * an empty string when the package has none.
 */
using Android.App;
using MelriFen.Core.Services.Internal;

namespace MelriFen.Android.Services;

public class AppVersionProvider : IAppVersionProvider
{
    public string AppVersion
    {
        get
        {
            var context = Application.Context;
            return context.PackageManager!.GetPackageInfo(context.PackageName!, 0)!.VersionName ?? "";
        }
    }
}
