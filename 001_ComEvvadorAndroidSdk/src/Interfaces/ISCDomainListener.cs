/*
 * Declares the Java SCDomainListener contract. Each Register attribute names the Java method, its
 * JNI signature, and the invoker handler that lets Java call a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Interfaces {

	/// <summary>
	/// Told when the signed-call domain becomes available or unavailable.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/interface[@name='SCDomainListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/interfaces/SCDomainListener", "", "Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerInvoker")]
	public partial interface ISCDomainListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Signature (Ljava/lang/String;)V: one Java string comes in, passed through as a .NET
		/// string, and nothing is returned.
		/// </summary>
		[global::Android.Runtime.Register ("onSCDomainAvailable", "(Ljava/lang/String;)V", "GetOnSCDomainAvailable_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerInvoker, EvvaDor.Bindings.Android")]
		void OnSCDomainAvailable (string p0);

		/// <summary>
		/// Signature ()V: no arguments and no result.
		/// </summary>
		[global::Android.Runtime.Register ("onSCDomainUnavailable", "()V", "GetOnSCDomainUnavailableHandler:Com.Evvador.Android.Sdk.Interfaces.ISCDomainListenerInvoker, EvvaDor.Bindings.Android")]
		void OnSCDomainUnavailable ();
	}
}
