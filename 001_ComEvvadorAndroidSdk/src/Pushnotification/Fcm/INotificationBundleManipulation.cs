/*
 * Declares a Java builder-style interface. AddPriority takes any Java object and returns the
 * interface type, so calls can be chained, and Build returns an Android Bundle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification.Fcm {

	/// <summary>
	/// Written from its invoker: the members are the ones the invoker forwards to Java.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/interface[@name='INotificationBundleManipulation']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/fcm/INotificationBundleManipulation", "", "Com.Evvador.Android.Sdk.Pushnotification.Fcm.INotificationBundleManipulationInvoker")]
	public partial interface INotificationBundleManipulation : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The argument is a plain Java.Lang.Object, so any Java peer is accepted at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("addPriority", "(Ljava/lang/Object;)Lcom/evvador/android/sdk/pushnotification/fcm/INotificationBundleManipulation;", "GetAddPriority_Ljava_lang_Object_Handler:Com.Evvador.Android.Sdk.Pushnotification.Fcm.INotificationBundleManipulationInvoker, EvvaDor.Bindings.Android")]
		INotificationBundleManipulation AddPriority (global::Java.Lang.Object message);

		/// <summary>
		/// Signature ()Landroid/os/Bundle;: takes no arguments, and the result is an Android Bundle
		/// peer.
		/// </summary>
		[global::Android.Runtime.Register ("build", "()Landroid/os/Bundle;", "GetBuildHandler:Com.Evvador.Android.Sdk.Pushnotification.Fcm.INotificationBundleManipulationInvoker, EvvaDor.Bindings.Android")]
		global::Android.OS.Bundle Build ();
	}
}
