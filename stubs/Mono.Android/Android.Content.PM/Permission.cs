// Stand-in for the Android host's Mono.Android surface (android.content.pm.PackageManager's
// PERMISSION_GRANTED and PERMISSION_DENIED, as the Permission enum).
namespace Android.Content.PM
{
	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}
}
