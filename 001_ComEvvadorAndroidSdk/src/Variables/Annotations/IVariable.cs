/*
 * Declares the managed form of a Java annotation that carries a group string and a name string;
 * the Register attribute names the invoker class that wraps Java instances of it.
 */
namespace Com.Evvador.Android.Sdk.Variables.Annotations;

[global::Android.Runtime.Register("com/evvador/android/sdk/variables/annotations/Variable", "", "Com.Evvador.Android.Sdk.Variables.Annotations.IVariableInvoker")]
public interface IVariable : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{

	/// <summary>
	/// Either accessor may return null, as the string? return types allow.
	/// </summary>
	[global::Android.Runtime.Register("group", "()Ljava/lang/String;", "GetGroupHandler:Com.Evvador.Android.Sdk.Variables.Annotations.IVariableInvoker, EvvaDor.Bindings.Android")]
	string? Group();

	[global::Android.Runtime.Register("name", "()Ljava/lang/String;", "GetNameHandler:Com.Evvador.Android.Sdk.Variables.Annotations.IVariableInvoker, EvvaDor.Bindings.Android")]
	string? Name();

}
