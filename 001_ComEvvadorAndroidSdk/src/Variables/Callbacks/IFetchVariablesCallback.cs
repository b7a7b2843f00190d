/*
 * Binds a Java callback interface with one method, through which managed code receives a boolean
 * from the Java side.
 */
namespace Com.Evvador.Android.Sdk.Variables.Callbacks;

[global::Android.Runtime.Register("com/evvador/android/sdk/variables/callbacks/FetchVariablesCallback", "", "Com.Evvador.Android.Sdk.Variables.Callbacks.IFetchVariablesCallbackInvoker")]
public interface IFetchVariablesCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{

	/// <summary>
	/// The JNI signature "(Z)V" takes one Java boolean and returns void, and p0 carries that
	/// boolean.
	/// </summary>
	[global::Android.Runtime.Register("onVariablesFetched", "(Z)V", "GetOnVariablesFetched_ZHandler:Com.Evvador.Android.Sdk.Variables.Callbacks.IFetchVariablesCallbackInvoker, EvvaDor.Bindings.Android")]
	void OnVariablesFetched(bool p0);

}
