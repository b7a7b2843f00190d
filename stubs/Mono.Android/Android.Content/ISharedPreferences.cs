// Stand-in for the Android host's Mono.Android surface (android.content.SharedPreferences).
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
	[Register ("android/content/SharedPreferences", "", "Android.Content.ISharedPreferencesInvoker")]
	public partial interface ISharedPreferences : IJavaObject, IJavaPeerable
	{
	}
}
