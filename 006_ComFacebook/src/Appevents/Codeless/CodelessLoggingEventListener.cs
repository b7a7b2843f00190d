/*
 * Gives managed code the Java singleton of a codeless-logging listener class and two static
 * factories. The factories build a click listener or an item-click listener from an EventBinding,
 * a root view and a host view. Each factory passes its three arguments as JNI handles to a Java
 * static method, wraps the returned Java object as the matching nested type, and keeps the
 * arguments alive until the call ends. Both nested listener types are declared in the same partial
 * class.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Facebook.Appevents.Codeless {

	/// <summary>
	/// <para>Class that listen events and get view information. </para>
	/// </summary>
	/// <java-name>com/facebook/appevents/codeless/CodelessLoggingEventListener</java-name>
	[global::Android.Runtime.Register ("com/facebook/appevents/codeless/CodelessLoggingEventListener", DoNotGenerateAcw=true)]
	public sealed partial class CodelessLoggingEventListener : global::Java.Lang.Object {
		/// <summary>
		/// <para>Class that listen events and get view information. </para>
		/// </summary>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Facebook.Appevents.Codeless.CodelessLoggingEventListener Instance {
			// Reads the Java static INSTANCE field on every access. The wrapper takes ownership of
			// the returned local reference, and GetObject may hand back an existing wrapper for
			// the same Java object.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.Codeless.CodelessLoggingEventListener> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/facebook/appevents/codeless/CodelessLoggingEventListener;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		
		/// <summary>
		/// JNI class handle of the Java listener class, resolved through _members. It hides the
		/// base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Lets the base class resolve its JNI members against this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support members with [Register] attributes, see https://github.com/xamarin/xamarin-android/issues/1634 for more information.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:AOT", Justification = "Members are registered, but we don't know what registered Java symbols are used at runtime.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle exposed to the base class. It equals class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with the Java class in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, so managed instances come only from wrapping Java objects, as
		/// Instance does.
		/// </summary>
		internal CodelessLoggingEventListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessLoggingEventListener']/method[@name='getOnClickListener' and count(parameter)=3 and parameter[1][@type='com.facebook.appevents.codeless.internal.EventBinding'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.view.View']]"
		[global::Android.Runtime.Register ("getOnClickListener", "(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/view/View;)Lcom/facebook/appevents/codeless/CodelessLoggingEventListener$AutoLoggingOnClickListener;", "")]
		public static unsafe global::Com.Facebook.Appevents.Codeless.CodelessLoggingEventListener.AutoLoggingOnClickListener GetOnClickListener (global::Com.Facebook.Appevents.Codeless.Internal.EventBinding mapping, global::Android.Views.View rootView, global::Android.Views.View hostView)
		{
			// Static Java method taking an EventBinding and two views and returning the nested
			// click listener type named at the end of the signature.
			const string __id = "getOnClickListener.(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/view/View;)Lcom/facebook/appevents/codeless/CodelessLoggingEventListener$AutoLoggingOnClickListener;";
			try {
				// Arguments in signature order: mapping, rootView, hostView.
				var __args = stackalloc JniArgumentValue [3];
				// A null argument is sent as IntPtr.Zero, which is a Java null.
				__args [0] = new JniArgumentValue (mapping == null ? IntPtr.Zero : ((global::Java.Lang.Object) mapping).Handle);
				__args [1] = new JniArgumentValue (rootView == null ? IntPtr.Zero : ((global::Java.Lang.Object) rootView).Handle);
				__args [2] = new JniArgumentValue (hostView == null ? IntPtr.Zero : ((global::Java.Lang.Object) hostView).Handle);
				// Static invocation needs only the class's method ID, with no instance handle.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned local reference as AutoLoggingOnClickListener, and the
				// wrapper then owns that reference.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.Codeless.CodelessLoggingEventListener.AutoLoggingOnClickListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument wrappers alive until the Java call and the wrapping have
				// finished.
				global::System.GC.KeepAlive (mapping);
				global::System.GC.KeepAlive (rootView);
				global::System.GC.KeepAlive (hostView);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessLoggingEventListener']/method[@name='getOnItemClickListener' and count(parameter)=3 and parameter[1][@type='com.facebook.appevents.codeless.internal.EventBinding'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.widget.AdapterView']]"
		[global::Android.Runtime.Register ("getOnItemClickListener", "(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/widget/AdapterView;)Lcom/facebook/appevents/codeless/CodelessLoggingEventListener$AutoLoggingOnItemClickListener;", "")]
		public static unsafe global::Com.Facebook.Appevents.Codeless.CodelessLoggingEventListener.AutoLoggingOnItemClickListener GetOnItemClickListener (global::Com.Facebook.Appevents.Codeless.Internal.EventBinding mapping, global::Android.Views.View rootView, global::Android.Widget.AdapterView hostView)
		{
			// Same pattern as GetOnClickListener. The third parameter is an AdapterView, and the
			// result is the item-click listener type.
			const string __id = "getOnItemClickListener.(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/widget/AdapterView;)Lcom/facebook/appevents/codeless/CodelessLoggingEventListener$AutoLoggingOnItemClickListener;";
			try {
				var __args = stackalloc JniArgumentValue [3];
				// Slots follow the signature: EventBinding, View, then AdapterView.
				__args [0] = new JniArgumentValue (mapping == null ? IntPtr.Zero : ((global::Java.Lang.Object) mapping).Handle);
				__args [1] = new JniArgumentValue (rootView == null ? IntPtr.Zero : ((global::Java.Lang.Object) rootView).Handle);
				__args [2] = new JniArgumentValue (hostView == null ? IntPtr.Zero : ((global::Java.Lang.Object) hostView).Handle);
				// Static call. The returned Java object comes back as a local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Converts that reference into an AutoLoggingOnItemClickListener wrapper that
				// takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.Codeless.CodelessLoggingEventListener.AutoLoggingOnItemClickListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Protects the three argument wrappers from collection while their raw handles are
				// in use.
				global::System.GC.KeepAlive (mapping);
				global::System.GC.KeepAlive (rootView);
				global::System.GC.KeepAlive (hostView);
			}
		}
		/// <summary>
		/// Member table binding the Java class name to this type. It serves the INSTANCE field
		/// lookup and both static factory methods.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/facebook/appevents/codeless/CodelessLoggingEventListener", typeof (CodelessLoggingEventListener));
	}
}
