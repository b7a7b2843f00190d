namespace Com.Evvador.Android.Sdk.Inapp.Images
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.inapp.images']/interface[@name='InAppImageFetchApiContract']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/inapp/images/InAppImageFetchApiContract", "", "Com.Evvador.Android.Sdk.Inapp.Images.IInAppImageFetchApiContractInvoker")]
	public interface IInAppImageFetchApiContract : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.images']/interface[@name='InAppImageFetchApiContract']/method[@name='makeApiCallForInAppBitmap' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("makeApiCallForInAppBitmap", "(Ljava/lang/String;)Lcom/evvador/android/sdk/network/DownloadedBitmap;", "GetMakeApiCallForInAppBitmap_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Inapp.Images.IInAppImageFetchApiContractInvoker, EvvaDor.Bindings.Android")]
		global::Com.Evvador.Android.Sdk.Network.DownloadedBitmap MakeApiCallForInAppBitmap (string url);
	}
}
