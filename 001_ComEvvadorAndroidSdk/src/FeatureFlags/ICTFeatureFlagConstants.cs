namespace Com.Evvador.Android.Sdk.FeatureFlags
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.featureFlags']/interface[@name='CTFeatureFlagConstants']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/featureFlags/CTFeatureFlagConstants", "", "Com.Evvador.Android.Sdk.FeatureFlags.ICTFeatureFlagConstantsInvoker")]
	public interface ICTFeatureFlagConstants : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.featureFlags']/interface[@name='CTFeatureFlagConstants']/field[@name='CACHED_FILE_NAME']"
		[global::Android.Runtime.Register ("CACHED_FILE_NAME")]
		public const string CachedFileName = (string) "ff_cache.json";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.featureFlags']/interface[@name='CTFeatureFlagConstants']/field[@name='DIR_FEATURE_FLAG']"
		[global::Android.Runtime.Register ("DIR_FEATURE_FLAG")]
		public const string DirFeatureFlag = (string) "Feature_Flag";
	}
}
