// Stand-in for Xamarin.Essentials.Platform's Android result hook: the real one completes the
// permission requests that wait for the activity's result. Permissions on the phone stand-in are
// answered when asked (the Microsoft.Maui.Essentials stand-in's Permissions), so none waits here.
using Android.Content.PM;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
