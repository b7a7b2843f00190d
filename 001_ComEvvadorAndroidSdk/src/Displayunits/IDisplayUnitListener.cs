namespace Com.Evvador.Android.Sdk.Displayunits
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.displayunits']/interface[@name='DisplayUnitListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/displayunits/DisplayUnitListener", "", "Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerInvoker")]
	public interface IDisplayUnitListener : global::Android.Runtime.IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.displayunits']/interface[@name='DisplayUnitListener']/method[@name='onDisplayUnitsLoaded' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList&lt;com.evvador.android.sdk.displayunits.model.EvvaDorDisplayUnit&gt;']]"
		[global::Android.Runtime.Register ("onDisplayUnitsLoaded", "(Ljava/util/ArrayList;)V", "GetOnDisplayUnitsLoaded_Ljava_util_ArrayList_Handler:Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListenerInvoker, EvvaDor.Bindings.Android")]
		void OnDisplayUnitsLoaded (global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Displayunits.Model.EvvaDorDisplayUnit> p0);
	}
}
