namespace IO.Intercom.Android.Sdk.Sheets;

/// <java-name>io/intercom/android/sdk/sheets/SheetListener</java-name>
[global::Android.Runtime.Register("io/intercom/android/sdk/sheets/SheetListener", "", "IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker")]
public interface ISheetListener : global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
	/// <java-name>onCloseSheetAction</java-name>
	[global::Android.Runtime.Register ("onCloseSheetAction", "()V", "GetOnCloseSheetActionHandler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, Intercom.Bindings.Android")]
	void OnCloseSheetAction ();

	/// <java-name>onSheetTitleAction</java-name>
	[global::Android.Runtime.Register ("onSheetTitleAction", "(Ljava/lang/String;)V", "GetOnSheetTitleAction_Ljava_lang_String_Handler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, Intercom.Bindings.Android")]
	void OnSheetTitleAction (string? p0);

	/// <java-name>onSubmitSheetAction</java-name>
	[global::Android.Runtime.Register ("onSubmitSheetAction", "(Ljava/util/Map;)V", "GetOnSubmitSheetAction_Ljava_util_Map_Handler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, Intercom.Bindings.Android")]
	void OnSubmitSheetAction (global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p0);

	/// <java-name>onWebViewFinishedLoad</java-name>
	[global::Android.Runtime.Register ("onWebViewFinishedLoad", "()V", "GetOnWebViewFinishedLoadHandler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, Intercom.Bindings.Android")]
	void OnWebViewFinishedLoad ();
}
