/*
 * Exposes a Java type's product-config constants to managed code through an abstract class whose
 * members are all static or const. Each member is marked obsolete, and the obsolete messages point
 * to the same member on ICTProductConfigConstants. The int and string values are compile-time
 * constants. The long and the three boxed defaults are read from the Java class through JNI each
 * time their getters run. A second, internal invoker class wraps a live Java object of the same
 * Java type: its constructor checks the handle's class and keeps a global reference to the runtime
 * class, and Dispose releases that reference.
 */
using System;
using Android.Runtime;

namespace Com.Evvador.Android.Sdk.Product_config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']"
	[Register ("com/evvador/android/sdk/product_config/CTProductConfigConstants", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants' type. This class will be removed in a future release.")]
	public abstract class CTProductConfigConstants : Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_MIN_FETCH_INTERVAL_SECONDS']"
		[Register ("DEFAULT_MIN_FETCH_INTERVAL_SECONDS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.DefaultMinFetchIntervalSeconds'. This class will be removed in a future release.")]
		public static long DefaultMinFetchIntervalSeconds {
			// Unlike its const neighbours, this value is not cached on the managed side: every
			// read crosses into Java and fetches the static field's current value.
			get {
				// The lookup key is the Java field name joined to its JNI type signature, where J
				// denotes a Java long.
				const string __id = "DEFAULT_MIN_FETCH_INTERVAL_SECONDS.J";
				// _members resolves the Java class and field on use, so a wrong name or signature
				// fails at this call at runtime, not at compile time.
				var __v = _members.StaticFields.GetInt64Value (__id);
				return __v;
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_NO_OF_CALLS']"
		[Register ("DEFAULT_NO_OF_CALLS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.DefaultNoOfCalls'. This class will be removed in a future release.")]
		public const int DefaultNoOfCalls = (int) 5;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_VALUE_FOR_STRING']"
		[Register ("DEFAULT_VALUE_FOR_STRING")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.DefaultValueForString'. This class will be removed in a future release.")]
		public const string DefaultValueForString = (string) "";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_WINDOW_LENGTH_MINS']"
		[Register ("DEFAULT_WINDOW_LENGTH_MINS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.DefaultWindowLengthMins'. This class will be removed in a future release.")]
		public const int DefaultWindowLengthMins = (int) 60;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_VALUE_FOR_BOOLEAN']"
		[Register ("DEFAULT_VALUE_FOR_BOOLEAN")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.DefaultValueForBoolean'. This class will be removed in a future release.")]
		public static unsafe Java.Lang.Boolean DefaultValueForBoolean {
			// Each access builds a fresh managed wrapper for whatever the Java static field holds
			// at that moment.
			get {
				// Object fields use the L...; form of the JNI signature, which names the field's
				// full Java class.
				const string __id = "DEFAULT_VALUE_FOR_BOOLEAN.Ljava/lang/Boolean;";
				// GetObjectValue yields a JNI local reference, whose ownership has to be settled
				// before the getter returns.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands that local reference to the wrapper, which then deletes
				// it. If the Java field is null, the handle is zero and the result is null.
				return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_VALUE_FOR_DOUBLE']"
		[Register ("DEFAULT_VALUE_FOR_DOUBLE")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.DefaultValueForDouble'. This class will be removed in a future release.")]
		public static unsafe Java.Lang.Double DefaultValueForDouble {
			// Same read-and-wrap steps as DefaultValueForBoolean, typed as a Java Double.
			get {
				const string __id = "DEFAULT_VALUE_FOR_DOUBLE.Ljava/lang/Double;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Ownership of the local reference moves to the returned wrapper, so no explicit
				// delete follows here.
				return global::Java.Lang.Object.GetObject<Java.Lang.Double> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DEFAULT_VALUE_FOR_LONG']"
		[Register ("DEFAULT_VALUE_FOR_LONG")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.DefaultValueForLong'. This class will be removed in a future release.")]
		public static unsafe Java.Lang.Long DefaultValueForLong {
			// Same read-and-wrap steps again, for the boxed Java Long default.
			get {
				const string __id = "DEFAULT_VALUE_FOR_LONG.Ljava/lang/Long;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// A zero handle, which comes from a null Java field, gives back null rather than a
				// wrapper.
				return global::Java.Lang.Object.GetObject<Java.Lang.Long> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='DIR_PRODUCT_CONFIG']"
		[Register ("DIR_PRODUCT_CONFIG")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.DirProductConfig'. This class will be removed in a future release.")]
		public const string DirProductConfig = (string) "Product_Config";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='FILE_NAME_ACTIVATED']"
		[Register ("FILE_NAME_ACTIVATED")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.FileNameActivated'. This class will be removed in a future release.")]
		public const string FileNameActivated = (string) "activated.json";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='FILE_NAME_CONFIG_SETTINGS']"
		[Register ("FILE_NAME_CONFIG_SETTINGS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.FileNameConfigSettings'. This class will be removed in a future release.")]
		public const string FileNameConfigSettings = (string) "config_settings.json";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='KEY_LAST_FETCHED_TIMESTAMP']"
		[Register ("KEY_LAST_FETCHED_TIMESTAMP")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.KeyLastFetchedTimestamp'. This class will be removed in a future release.")]
		public const string KeyLastFetchedTimestamp = (string) "ts";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='PRODUCT_CONFIG_JSON_KEY_FOR_KEY']"
		[Register ("PRODUCT_CONFIG_JSON_KEY_FOR_KEY")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.ProductConfigJsonKeyForKey'. This class will be removed in a future release.")]
		public const string ProductConfigJsonKeyForKey = (string) "n";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='PRODUCT_CONFIG_JSON_KEY_FOR_VALUE']"
		[Register ("PRODUCT_CONFIG_JSON_KEY_FOR_VALUE")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.ProductConfigJsonKeyForValue'. This class will be removed in a future release.")]
		public const string ProductConfigJsonKeyForValue = (string) "v";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='PRODUCT_CONFIG_MIN_INTERVAL_IN_SECONDS']"
		[Register ("PRODUCT_CONFIG_MIN_INTERVAL_IN_SECONDS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.ProductConfigMinIntervalInSeconds'. This class will be removed in a future release.")]
		public const string ProductConfigMinIntervalInSeconds = (string) "fetch_min_interval_seconds";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='PRODUCT_CONFIG_NO_OF_CALLS']"
		[Register ("PRODUCT_CONFIG_NO_OF_CALLS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.ProductConfigNoOfCalls'. This class will be removed in a future release.")]
		public const string ProductConfigNoOfCalls = (string) "rc_n";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='PRODUCT_CONFIG_WINDOW_LENGTH_MINS']"
		[Register ("PRODUCT_CONFIG_WINDOW_LENGTH_MINS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.ProductConfigWindowLengthMins'. This class will be removed in a future release.")]
		public const string ProductConfigWindowLengthMins = (string) "rc_w";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigConstants']/field[@name='TAG_PRODUCT_CONFIG']"
		[Register ("TAG_PRODUCT_CONFIG")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants.TagProductConfig'. This class will be removed in a future release.")]
		public const string TagProductConfig = (string) "[Product Config]";

		/// <summary>
		/// The constructor is internal and parameterless, so code outside this assembly cannot
		/// subclass the abstract class. No instance is needed, since every member is static or
		/// const.
		/// </summary>
		internal CTProductConfigConstants ()
		{
		}

		/// <summary>
		/// Peer-member cache bound to the Java class name; it is the only route the static getters
		/// above use to reach Java fields.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/product_config/CTProductConfigConstants", typeof (CTProductConfigConstants));
	}

	/// <summary>
	/// Registered under the same Java name, but DoNotGenerateAcw means it only wraps Java objects
	/// that already exist; no Java-side class stands behind it.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/product_config/CTProductConfigConstants", DoNotGenerateAcw=true)]
	internal class ICTProductConfigConstantsInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants {

		/// <summary>
		/// Peer members for the Java type, shared by all invoker instances and used for the type
		/// check in Validate.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/product_config/CTProductConfigConstants", typeof (ICTProductConfigConstantsInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, owned by this instance: set
		/// in the constructor and deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the declared Java type, as opposed to class_ref, which holds the concrete
		/// class of one particular instance.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the base class the concrete Java class of this object, which the global
			// reference in class_ref keeps alive.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered with _members, which here is the invoker type itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the existing managed peer for the handle or creates one; transfer says whether
		/// the caller's reference is handed over.
		/// </summary>
		public static global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants? GetObject (IntPtr handle, JniHandleOwnership transfer) => global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigConstants> (handle, transfer);

		/// <summary>
		/// Runs as an argument to the base constructor, so a handle of the wrong Java type throws
		/// before the base class adopts it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// JNI IsInstanceOf also accepts subclasses and implementers, so any Java object
			// assignable to the declared type passes. On failure, the message names the handle's
			// actual class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.evvador.android.sdk.product_config.CTProductConfigConstants"));
			return handle;
		}

		/// <summary>
		/// Releases this instance's global class reference before the base class disposes of the
		/// wrapped object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check makes a second Dispose call harmless, because the first call already
			// set the field to zero.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// Base disposal runs last, after class_ref has already been released.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor takes over the handle according to the
		/// transfer mode.
		/// </summary>
		public ICTProductConfigConstantsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only until the current JNI
			// native frame ends.
			var __c = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference lets class_ref outlive this call; Dispose is what
			// deletes it.
			class_ref = JNIEnv.NewGlobalRef (__c);
			// The local copy is no longer needed once the global one exists, so it is freed at
			// once.
			JNIEnv.DeleteLocalRef (__c);
		}

	}
}
