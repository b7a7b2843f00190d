namespace Com.Evvador.Android.Sdk.Bitmap
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/interface[@name='IBitmapDownloadRequestHandler']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/bitmap/IBitmapDownloadRequestHandler", "", "Com.Evvador.Android.Sdk.Bitmap.IBitmapDownloadRequestHandlerInvoker")]
	public interface IBitmapDownloadRequestHandler : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/interface[@name='IBitmapDownloadRequestHandler']/method[@name='handleRequest' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.bitmap.BitmapDownloadRequest']]"
		[global::Android.Runtime.Register ("handleRequest", "(Lcom/evvador/android/sdk/bitmap/BitmapDownloadRequest;)Lcom/evvador/android/sdk/network/DownloadedBitmap;", "GetHandleRequest_Lcom_evvador_android_sdk_bitmap_BitmapDownloadRequest_Handler:Com.Evvador.Android.Sdk.Bitmap.IBitmapDownloadRequestHandlerInvoker, EvvaDor.Bindings.Android")]
		global::Com.Evvador.Android.Sdk.Network.DownloadedBitmap HandleRequest (global::Com.Evvador.Android.Sdk.Bitmap.BitmapDownloadRequest bitmapDownloadRequest);
	}
}
