/*
 * Declares the product-config constants as members of a Java-bound interface; these are the
 * members that the obsolete class's messages point to. The int and string values are C# constants
 * fixed in this assembly and never read from Java. The long and the boxed Boolean, Double and Long
 * defaults are fetched from the Java type's static fields on every access. That access goes
 * through a peer-member cache that a static constructor sets up. Static members in an interface
 * rely on C# support for static interface members.
 */
using System;
using Android.Runtime;

namespace Com.Evvador.Android.Sdk.Product_config {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']"
	[Register ("com/evvador/android/sdk/product_config/CTProductConfigConstants", "", "Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstantsInvoker")]
	public interface ICTProductConfigConstants : IJavaObject {

		/// <summary>
		/// Private to the interface and assigned once, in the static constructor below.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members;

		/// <summary>
		/// Runs before the first access to any static member, so _members is ready by the time a
		/// getter reads a field.
		/// </summary>
		static ICTProductConfigConstants ()
		{
			// Bound to the Java type by its JNI name. It passes true as a third argument, which
			// the class-based peer-member caches in this namespace do not.
			_members = new XAPeerMembers ("com/evvador/android/sdk/product_config/CTProductConfigConstants", typeof (ICTProductConfigConstants), true);
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_MIN_FETCH_INTERVAL_SECONDS']"
		[Register ("DEFAULT_MIN_FETCH_INTERVAL_SECONDS")]
		public static long DefaultMinFetchIntervalSeconds {
			// Read live from Java on each access rather than stored as a C# const, so a change to
			// the Java field's value is seen without recompiling.
			get {
				// The key is the field name plus its JNI signature, with J standing for long.
				const string __id = "DEFAULT_MIN_FETCH_INTERVAL_SECONDS.J";
				// The field is looked up through _members, so a name or type mismatch fails here
				// at runtime.
				var __v = _members.StaticFields.GetInt64Value (__id);
				return __v;
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_NO_OF_CALLS']"
		[Register ("DEFAULT_NO_OF_CALLS")]
		public const int DefaultNoOfCalls = (int) 5;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_VALUE_FOR_STRING']"
		[Register ("DEFAULT_VALUE_FOR_STRING")]
		public const string DefaultValueForString = (string) "";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_WINDOW_LENGTH_MINS']"
		[Register ("DEFAULT_WINDOW_LENGTH_MINS")]
		public const int DefaultWindowLengthMins = (int) 60;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_VALUE_FOR_BOOLEAN']"
		[Register ("DEFAULT_VALUE_FOR_BOOLEAN")]
		public static unsafe Java.Lang.Boolean DefaultValueForBoolean {
			// Returns a new wrapper on each call, reflecting the Java static field at that moment.
			get {
				const string __id = "DEFAULT_VALUE_FOR_BOOLEAN.Ljava/lang/Boolean;";
				// The result is a local JNI reference, whose ownership passes on in the next step.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets the wrapper delete the local reference. A null Java field
				// gives a zero handle and a null result.
				return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_VALUE_FOR_DOUBLE']"
		[Register ("DEFAULT_VALUE_FOR_DOUBLE")]
		public static unsafe Java.Lang.Double DefaultValueForDouble {
			// Same read-and-wrap steps as DefaultValueForBoolean, typed as java.lang.Double.
			get {
				const string __id = "DEFAULT_VALUE_FOR_DOUBLE.Ljava/lang/Double;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper takes over the local reference, so nothing here deletes it.
				return global::Java.Lang.Object.GetObject<Java.Lang.Double> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_VALUE_FOR_LONG']"
		[Register ("DEFAULT_VALUE_FOR_LONG")]
		public static unsafe Java.Lang.Long DefaultValueForLong {
			// Same read-and-wrap steps, for the boxed java.lang.Long default.
			get {
				const string __id = "DEFAULT_VALUE_FOR_LONG.Ljava/lang/Long;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// A null Java field produces a null return rather than a wrapper.
				return global::Java.Lang.Object.GetObject<Java.Lang.Long> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DIR_PRODUCT_CONFIG']"
		[Register ("DIR_PRODUCT_CONFIG")]
		public const string DirProductConfig = (string) "Product_Config";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='FILE_NAME_ACTIVATED']"
		[Register ("FILE_NAME_ACTIVATED")]
		public const string FileNameActivated = (string) "activated.json";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='FILE_NAME_CONFIG_SETTINGS']"
		[Register ("FILE_NAME_CONFIG_SETTINGS")]
		public const string FileNameConfigSettings = (string) "config_settings.json";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='KEY_LAST_FETCHED_TIMESTAMP']"
		[Register ("KEY_LAST_FETCHED_TIMESTAMP")]
		public const string KeyLastFetchedTimestamp = (string) "ts";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='PRODUCT_CONFIG_JSON_KEY_FOR_KEY']"
		[Register ("PRODUCT_CONFIG_JSON_KEY_FOR_KEY")]
		public const string ProductConfigJsonKeyForKey = (string) "n";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='PRODUCT_CONFIG_JSON_KEY_FOR_VALUE']"
		[Register ("PRODUCT_CONFIG_JSON_KEY_FOR_VALUE")]
		public const string ProductConfigJsonKeyForValue = (string) "v";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='PRODUCT_CONFIG_MIN_INTERVAL_IN_SECONDS']"
		[Register ("PRODUCT_CONFIG_MIN_INTERVAL_IN_SECONDS")]
		public const string ProductConfigMinIntervalInSeconds = (string) "fetch_min_interval_seconds";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='PRODUCT_CONFIG_NO_OF_CALLS']"
		[Register ("PRODUCT_CONFIG_NO_OF_CALLS")]
		public const string ProductConfigNoOfCalls = (string) "rc_n";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='PRODUCT_CONFIG_WINDOW_LENGTH_MINS']"
		[Register ("PRODUCT_CONFIG_WINDOW_LENGTH_MINS")]
		public const string ProductConfigWindowLengthMins = (string) "rc_w";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='TAG_PRODUCT_CONFIG']"
		[Register ("TAG_PRODUCT_CONFIG")]
		public const string TagProductConfig = (string) "[Product Config]";
	}
}
