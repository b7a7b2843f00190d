// Stand-in for Plugin.Permissions' Android result hook: the real plugin completes its waiting
// permission requests from the activity's result. This stand-in asks for no permission through the
// phone, so no request waits for a result and there is nothing to complete.
using Android.Content.PM;

namespace Plugin.Permissions
{
    public partial class PermissionsImplementation
    {
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
