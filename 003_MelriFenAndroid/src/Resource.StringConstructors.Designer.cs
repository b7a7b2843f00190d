#pragma warning disable 1591

namespace MelriFen.Android
{
	/// <summary>Application data for resource items packaged with your app</summary>
	public partial class Resource
	{
		
		public partial class String
		{
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
