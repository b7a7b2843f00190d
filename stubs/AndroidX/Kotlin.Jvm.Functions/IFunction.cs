// Stand-in for the Kotlin standard library binding (kotlin.Function and kotlin.jvm.functions.Function0/Function2).
using Android.Runtime;
using Java.Interop;

namespace Kotlin
{
	[Register ("kotlin/Function", "", "Kotlin.IFunctionInvoker")]
	public partial interface IFunction : IJavaObject, IJavaPeerable
	{
	}
}

namespace Kotlin.Jvm.Functions
{
	[Register ("kotlin/jvm/functions/Function0", "", "Kotlin.Jvm.Functions.IFunction0Invoker")]
	public partial interface IFunction0 : Kotlin.IFunction
	{
		Java.Lang.Object Invoke ();
	}

	[Register ("kotlin/jvm/functions/Function2", "", "Kotlin.Jvm.Functions.IFunction2Invoker")]
	public partial interface IFunction2 : Kotlin.IFunction
	{
		Java.Lang.Object Invoke (Java.Lang.Object p0, Java.Lang.Object p1);
	}
}
