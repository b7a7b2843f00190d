namespace Com.Evvador.Android.Sdk.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.interfaces']/interface[@name='ActionButtonClickHandler']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/interfaces/ActionButtonClickHandler", "", "Com.Evvador.Android.Sdk.Interfaces.IActionButtonClickHandlerInvoker")]
	public interface IActionButtonClickHandler : global::Com.Evvador.Android.Sdk.Interfaces.INotificationHandler
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.interfaces']/interface[@name='ActionButtonClickHandler']/method[@name='onActionButtonClick' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.os.Bundle'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("onActionButtonClick", "(Landroid/content/Context;Landroid/os/Bundle;I)Z", "GetOnActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_IHandler:Com.Evvador.Android.Sdk.Interfaces.IActionButtonClickHandlerInvoker, EvvaDor.Bindings.Android")]
		bool OnActionButtonClick (global::Android.Content.Context p0, global::Android.OS.Bundle p1, int p2);
	}
}
