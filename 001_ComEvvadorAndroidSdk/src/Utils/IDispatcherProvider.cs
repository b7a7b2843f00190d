/*
 * Binds a Java interface so .NET code can call its three parameterless methods, each returning a
 * Kotlin coroutine dispatcher. The Register attributes tie each member to its Java name and JNI
 * signature.
 */
namespace Com.Evvador.Android.Sdk.Utils;

/// <summary>
/// The third argument names the invoker type that wraps a Java object implementing this interface
/// when that object reaches managed code.
/// </summary>
[global::Android.Runtime.Register("com/evvador/android/sdk/utils/DispatcherProvider", "", "Com.Evvador.Android.Sdk.Utils.IDispatcherProviderInvoker")]
public interface IDispatcherProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{

	/// <summary>
	/// "()Lkotlinx/coroutines/CoroutineDispatcher;" means no arguments and a CoroutineDispatcher
	/// result. The connector names the invoker handler that routes Java calls to a managed
	/// implementation.
	/// </summary>
	[global::Android.Runtime.Register("io", "()Lkotlinx/coroutines/CoroutineDispatcher;", "GetIoHandler:Com.Evvador.Android.Sdk.Utils.IDispatcherProviderInvoker, EvvaDor.Bindings.Android")]
	global::Xamarin.KotlinX.Coroutines.CoroutineDispatcher Io();

	[global::Android.Runtime.Register("main", "()Lkotlinx/coroutines/CoroutineDispatcher;", "GetMainHandler:Com.Evvador.Android.Sdk.Utils.IDispatcherProviderInvoker, EvvaDor.Bindings.Android")]
	global::Xamarin.KotlinX.Coroutines.CoroutineDispatcher Main();

	[global::Android.Runtime.Register("processing", "()Lkotlinx/coroutines/CoroutineDispatcher;", "GetProcessingHandler:Com.Evvador.Android.Sdk.Utils.IDispatcherProviderInvoker, EvvaDor.Bindings.Android")]
	global::Xamarin.KotlinX.Coroutines.CoroutineDispatcher Processing();


}
