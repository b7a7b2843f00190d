/*
 * Publishes two Java string constants, a cached file name and a directory name, as C# constants on
 * an abstract class marked obsolete. A separate internal invoker class wraps any Java instance of
 * that class as ICTFeatureFlagConstants. The invoker checks in Validate that the handle is an
 * instance of the Java class before the base constructor runs. It then keeps a global reference to
 * the object's runtime class and releases it on Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Object = Java.Lang.Object;
namespace Com.Evvador.Android.Sdk.FeatureFlags
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.featureFlags']/class[@name='CTFeatureFlagConstants']"
    [global::Android.Runtime.Register ("com/evvador/android/sdk/featureFlags/CTFeatureFlagConstants", DoNotGenerateAcw=true)]
    [global::System.Obsolete ("Use the 'Com.Evvador.Android.Sdk.FeatureFlags.ICTFeatureFlagConstants' type. This class will be removed in a future release.")]
    public abstract class CTFeatureFlagConstants : Java.Lang.Object {
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.featureFlags']/class[@name='CTFeatureFlagConstants']/field[@name='CACHED_FILE_NAME']"
		[Register ("CACHED_FILE_NAME")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.FeatureFlags.ICTFeatureFlagConstants.CachedFileName'. This class will be removed in a future release.")]
		public const string CachedFileName = (string) "ff_cache.json";
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.featureFlags']/class[@name='CTFeatureFlagConstants']/field[@name='DIR_FEATURE_FLAG']"
		[Register ("DIR_FEATURE_FLAG")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.FeatureFlags.ICTFeatureFlagConstants.DirFeatureFlag'. This class will be removed in a future release.")]
		public const string DirFeatureFlag = (string) "Feature_Flag";
		
		/// <summary>
		/// The internal constructor keeps code outside this assembly from instantiating or
		/// subclassing the class, which only carries the constants.
		/// </summary>
		internal CTFeatureFlagConstants ()
		{
		}
	}
	
	/// <summary>
	/// Registered under the same Java class name as the abstract class, so Java objects of that
	/// class can be wrapped through the interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/featureFlags/CTFeatureFlagConstants", DoNotGenerateAcw=true)]
	internal class ICTFeatureFlagConstantsInvoker : Java.Lang.Object, Com.Evvador.Android.Sdk.FeatureFlags.ICTFeatureFlagConstants {
		
		/// <summary>
		/// The Java class found by name through _members; Validate checks instances against it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// Per-instance global reference to the wrapped object's actual class, which may be a
		/// subclass of the registered one. It is released in Dispose.
		/// </summary>
		IntPtr class_ref;
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Returns the managed wrapper for the handle typed as the interface, with transfer
		/// deciding who owns the passed reference.
		/// </summary>
		public static ICTFeatureFlagConstants GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICTFeatureFlagConstants> (handle, transfer);
		}
		
		static IntPtr Validate (IntPtr handle)
		{
			// Because Validate runs inside the base constructor's argument list, a handle of the
			// wrong class throws InvalidCastException naming its real class before any wrapper
			// state is set.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evvador.android.sdk.featureFlags.CTFeatureFlagConstants"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference only if one is held. Zeroing it afterwards stops
			// a second Dispose from deleting it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public ICTFeatureFlagConstantsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only for the current native frame. It
			// is promoted to a global reference so it outlives the constructor, and the local one
			// is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Binds the registered Java class path to the invoker type; java_class_ref, JniPeerMembers
		/// and ThresholdType read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/featureFlags/CTFeatureFlagConstants", typeof (ICTFeatureFlagConstantsInvoker));
	}
}
