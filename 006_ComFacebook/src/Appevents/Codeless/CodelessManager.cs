/*
 * Exposes static entry points of a Java codeless-logging manager. They switch it on or off and
 * pass it activity resumed, paused and destroyed events. Each static method calls the Java static
 * method of the same name through the shared _members table, and the managed side keeps no state
 * of its own. Instance wraps the Java singleton field. There is no public constructor, so managed
 * code only gets instances by wrapping Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Facebook.Appevents.Codeless {

	/// <summary>
	/// <para>Class that manage codeless setup and send analytic event automatically logging events </para>
	/// </summary>
	/// <java-name>com/facebook/appevents/codeless/CodelessManager</java-name>
	[global::Android.Runtime.Register ("com/facebook/appevents/codeless/CodelessManager", DoNotGenerateAcw=true)]
	public sealed class CodelessManager : global::Java.Lang.Object {
		/// <summary>
		/// <para>Class that manage codeless setup and send analytic event automatically logging events </para>
		/// </summary>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Facebook.Appevents.Codeless.CodelessManager Instance {
			// Reads the Java INSTANCE field on each access and wraps the local reference, taking
			// ownership of it.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.Codeless.CodelessManager> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/facebook/appevents/codeless/CodelessManager;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		
		/// <summary>
		/// JNI handle of the Java manager class, read from _members. It hides the base member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Makes lookups done by the base class resolve against the manager's Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support members with [Register] attributes, see https://github.com/xamarin/xamarin-android/issues/1634 for more information.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:AOT", Justification = "Members are registered, but we don't know what registered Java symbols are used at runtime.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle reported to the base class, identical to class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type stored in _members, here CodelessManager.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. Ownership of the reference follows transfer.
		/// </summary>
		internal CodelessManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessManager']/method[@name='disable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("disable", "()V", "")]
		public static unsafe void Disable ()
		{
			// "()V": no arguments and no result. Any effect happens only on the Java side.
			_members.StaticMethods.InvokeVoidMethod ("disable.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessManager']/method[@name='enable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("enable", "()V", "")]
		public static unsafe void Enable ()
		{
			// Counterpart of Disable, with the same empty signature and no managed state changed.
			_members.StaticMethods.InvokeVoidMethod ("enable.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessManager']/method[@name='onActivityDestroyed' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onActivityDestroyed", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnActivityDestroyed (global::Android.App.Activity activity)
		{
			// Each lifecycle method passes the activity as the single argument of a
			// "(Landroid/app/Activity;)V" static call.
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null activity is sent as IntPtr.Zero, and the Java method receives null.
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Static call, so no manager instance is involved.
				_members.StaticMethods.InvokeVoidMethod ("onActivityDestroyed.(Landroid/app/Activity;)V", __args);
			} finally {
				// Keeps the activity wrapper alive until the Java call returns, so its handle
				// stays valid.
				global::System.GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessManager']/method[@name='onActivityPaused' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onActivityPaused", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnActivityPaused (global::Android.App.Activity activity)
		{
			// Same marshalling as OnActivityDestroyed, targeting the Java onActivityPaused method.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				_members.StaticMethods.InvokeVoidMethod ("onActivityPaused.(Landroid/app/Activity;)V", __args);
			} finally {
				// Holds the activity wrapper until the call ends.
				global::System.GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessManager']/method[@name='onActivityResumed' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onActivityResumed", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnActivityResumed (global::Android.App.Activity activity)
		{
			// Same marshalling as the other lifecycle methods, targeting the Java
			// onActivityResumed method.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				_members.StaticMethods.InvokeVoidMethod ("onActivityResumed.(Landroid/app/Activity;)V", __args);
			} finally {
				// Prevents collection of the activity wrapper while Java uses its handle.
				global::System.GC.KeepAlive (activity);
			}
		}
		/// <summary>
		/// Member table used by every static call and by the INSTANCE field lookup in this class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/facebook/appevents/codeless/CodelessManager", typeof (CodelessManager));
	}
}
