// Stand-in for the Android host's Mono.Android surface (android.content.pm.PackageManager's permission results).
namespace Android.Content.PM
{
	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}
}
