namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/ILogger", "", "Com.Evvador.Android.Sdk.ILoggerInvoker")]
	public interface ILogger : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='debug' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("debug", "(Ljava/lang/String;)V", "GetDebug_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Debug (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='debug' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("debug", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDebug_Ljava_lang_String_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Debug (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='debug' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("debug", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetDebug_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Debug (string p0, string p1, global::Java.Lang.Throwable p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='debug' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("debug", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetDebug_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Debug (string p0, global::Java.Lang.Throwable p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='info' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("info", "(Ljava/lang/String;)V", "GetInfo_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Info (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='info' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("info", "(Ljava/lang/String;Ljava/lang/String;)V", "GetInfo_Ljava_lang_String_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Info (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='info' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("info", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Info (string p0, string p1, global::Java.Lang.Throwable p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='info' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("info", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetInfo_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Info (string p0, global::Java.Lang.Throwable p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='verbose' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("verbose", "(Ljava/lang/String;)V", "GetVerbose_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Verbose (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='verbose' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("verbose", "(Ljava/lang/String;Ljava/lang/String;)V", "GetVerbose_Ljava_lang_String_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Verbose (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='verbose' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("verbose", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetVerbose_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Verbose (string p0, string p1, global::Java.Lang.Throwable p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='ILogger']/method[@name='verbose' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("verbose", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetVerbose_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Evvador.Android.Sdk.ILoggerInvoker, EvvaDor.Bindings.Android")]
		void Verbose (string p0, global::Java.Lang.Throwable p1);
	}
}
