/*
 * Gives managed code the Java singleton of a codeless-logging listener class and one static
 * factory that returns a touch listener. The factory sends an EventBinding, a root view and a host
 * view as JNI handles to a Java static method. It wraps the returned object as the nested
 * AutoLoggingOnTouchListener and keeps the arguments alive until the call completes.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Facebook.Appevents.Codeless {

	/// <summary>
	/// <para>Class that listen events and get view information. The class can be used as react-native plugin. </para>
	/// </summary>
	/// <java-name>com/facebook/appevents/codeless/RCTCodelessLoggingEventListener</java-name>
	[global::Android.Runtime.Register ("com/facebook/appevents/codeless/RCTCodelessLoggingEventListener", DoNotGenerateAcw=true)]
	public sealed partial class RCTCodelessLoggingEventListener : global::Java.Lang.Object {
		/// <summary>
		/// <para>Class that listen events and get view information. The class can be used as react-native plugin. </para>
		/// </summary>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Facebook.Appevents.Codeless.RCTCodelessLoggingEventListener Instance {
			// Fetches the Java INSTANCE field on each access. The resulting wrapper takes
			// ownership of the local reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.Codeless.RCTCodelessLoggingEventListener> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/facebook/appevents/codeless/RCTCodelessLoggingEventListener;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		
		/// <summary>
		/// JNI handle of this Java class from _members. It hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points lookups made by the base class at this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support members with [Register] attributes, see https://github.com/xamarin/xamarin-android/issues/1634 for more information.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:AOT", Justification = "Members are registered, but we don't know what registered Java symbols are used at runtime.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle given to the base class, equal to class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with the Java class in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, so instances come only from wrapping existing Java objects.
		/// </summary>
		internal RCTCodelessLoggingEventListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='RCTCodelessLoggingEventListener']/method[@name='getOnTouchListener' and count(parameter)=3 and parameter[1][@type='com.facebook.appevents.codeless.internal.EventBinding'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.view.View']]"
		[global::Android.Runtime.Register ("getOnTouchListener", "(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/view/View;)Lcom/facebook/appevents/codeless/RCTCodelessLoggingEventListener$AutoLoggingOnTouchListener;", "")]
		public static unsafe global::Com.Facebook.Appevents.Codeless.RCTCodelessLoggingEventListener.AutoLoggingOnTouchListener GetOnTouchListener (global::Com.Facebook.Appevents.Codeless.Internal.EventBinding mapping, global::Android.Views.View rootView, global::Android.Views.View hostView)
		{
			// Static Java method that takes an EventBinding and two views and returns the nested
			// touch listener type.
			const string __id = "getOnTouchListener.(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/view/View;)Lcom/facebook/appevents/codeless/RCTCodelessLoggingEventListener$AutoLoggingOnTouchListener;";
			try {
				var __args = stackalloc JniArgumentValue [3];
				// Arguments follow signature order. Any null is passed as IntPtr.Zero, a Java
				// null.
				__args [0] = new JniArgumentValue (mapping == null ? IntPtr.Zero : ((global::Java.Lang.Object) mapping).Handle);
				__args [1] = new JniArgumentValue (rootView == null ? IntPtr.Zero : ((global::Java.Lang.Object) rootView).Handle);
				__args [2] = new JniArgumentValue (hostView == null ? IntPtr.Zero : ((global::Java.Lang.Object) hostView).Handle);
				// Static invocation that needs only the method ID, not an instance.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned local reference as AutoLoggingOnTouchListener, and the
				// wrapper takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.Codeless.RCTCodelessLoggingEventListener.AutoLoggingOnTouchListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument wrappers reachable until the Java call and the wrapping are
				// done.
				global::System.GC.KeepAlive (mapping);
				global::System.GC.KeepAlive (rootView);
				global::System.GC.KeepAlive (hostView);
			}
		}
		/// <summary>
		/// Member table for this class, used by the INSTANCE lookup and by GetOnTouchListener.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/facebook/appevents/codeless/RCTCodelessLoggingEventListener", typeof (RCTCodelessLoggingEventListener));
	}
}
