namespace Com.Evvador.Android.Sdk.Bitmap
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/interface[@name='IBitmapInputStreamReader']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/bitmap/IBitmapInputStreamReader", "", "Com.Evvador.Android.Sdk.Bitmap.IBitmapInputStreamReaderInvoker")]
	public interface IBitmapInputStreamReader : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/interface[@name='IBitmapInputStreamReader']/method[@name='readInputStream' and count(parameter)=3 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='java.net.HttpURLConnection'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("readInputStream", "(Ljava/io/InputStream;Ljava/net/HttpURLConnection;J)Lcom/evvador/android/sdk/network/DownloadedBitmap;", "GetReadInputStream_Ljava_io_InputStream_Ljava_net_HttpURLConnection_JHandler:Com.Evvador.Android.Sdk.Bitmap.IBitmapInputStreamReaderInvoker, EvvaDor.Bindings.Android")]
		global::Com.Evvador.Android.Sdk.Network.DownloadedBitmap ReadInputStream (global::System.IO.Stream inputStream, global::Java.Net.HttpURLConnection connection, long downloadStartTimeInMilliseconds);
	}
}
