// Stand-in for the KotlinX Coroutines binding (kotlinx.coroutines.CoroutineDispatcher).
using System;
using Android.Runtime;

namespace Xamarin.KotlinX.Coroutines
{
	[Register ("kotlinx/coroutines/CoroutineDispatcher", DoNotGenerateAcw = true)]
	public abstract partial class CoroutineDispatcher : Java.Lang.Object
	{
		/// <summary>
		/// Only the handle constructor is declared here, unlike the binding, whose parameterless
		/// constructor lets C# code subclass the dispatcher.
		/// </summary>
		protected CoroutineDispatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
