// Stand-in for Acr.UserDialogs' Android entry point: the real Init finds the activity in front to
// show dialogs on; here dialogs go to the phone through the hook in UserDialogs.cs, so nothing is kept.
using Android.App;

namespace Acr.UserDialogs
{
    public static partial class UserDialogs
    {
        public static void Init(Application app)
        {
        }
    }
}
