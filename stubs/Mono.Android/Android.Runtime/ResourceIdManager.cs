// Stand-in for the Android host's Mono.Android surface (Android.Runtime.ResourceIdManager): resource ids are the
// constants of the designer classes as compiled, so there is nothing to update.
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues ()
		{
		}
	}
}
