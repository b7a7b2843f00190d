namespace Com.Evvador.Android.Sdk.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.interfaces']/interface[@name='INotificationParser']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/interfaces/INotificationParser", "", "Com.Evvador.Android.Sdk.Interfaces.INotificationParserInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface INotificationParser : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.interfaces']/interface[@name='INotificationParser']/method[@name='toBundle' and count(parameter)=1 and parameter[1][@type='T']]"
		[global::Android.Runtime.Register ("toBundle", "(Ljava/lang/Object;)Landroid/os/Bundle;", "GetToBundle_Ljava_lang_Object_Handler:Com.Evvador.Android.Sdk.Interfaces.INotificationParserInvoker, EvvaDor.Bindings.Android")]
		global::Android.OS.Bundle ToBundle (global::Java.Lang.Object p0);
	}
}
