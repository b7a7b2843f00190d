using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Login {

	/// <summary>
	/// Written from its invoker: the members are the ones the invoker forwards to Java.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/interface[@name='IdentityRepo']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/login/IdentityRepo", "", "Com.Evvador.Android.Sdk.Login.IIdentityRepoInvoker")]
	public partial interface IIdentityRepo : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("hasIdentity", "(Ljava/lang/String;)Z", "GetHasIdentity_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Login.IIdentityRepoInvoker, EvvaDor.Bindings.Android")]
		bool HasIdentity (string? p0);

		global::Com.Evvador.Android.Sdk.Login.IdentitySet IdentitySet {
			[global::Android.Runtime.Register ("getIdentitySet", "()Lcom/evvador/android/sdk/login/IdentitySet;", "GetGetIdentitySetHandler:Com.Evvador.Android.Sdk.Login.IIdentityRepoInvoker, EvvaDor.Bindings.Android")]
			get;
		}
	}
}
