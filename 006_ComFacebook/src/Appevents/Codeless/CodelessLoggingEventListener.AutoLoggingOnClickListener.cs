/*
 * Wraps a Java click listener so managed code can create one, call its onClick and read or change
 * its codeless-logging flag through JNI. Every member finds its Java counterpart through the
 * shared static _members table, keyed by method name plus JNI signature. The constructor builds
 * the Java object from an EventBinding and two views. Each call turns managed wrappers into raw
 * JNI handles, calls into Java, and keeps the arguments alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Facebook.Appevents.Codeless {

	public partial class CodelessLoggingEventListener {
		/// <java-name>com/facebook/appevents/codeless/CodelessLoggingEventListener$AutoLoggingOnClickListener</java-name>
		[global::Android.Runtime.Register ("com/facebook/appevents/codeless/CodelessLoggingEventListener$AutoLoggingOnClickListener", DoNotGenerateAcw=true)]
		public sealed class AutoLoggingOnClickListener : global::Java.Lang.Object, global::Android.Views.View.IOnClickListener {
			
			
			/// <summary>
			/// Raw JNI class handle of the Java listener class, taken from _members. The new
			/// modifier hides the base Java.Lang.Object member of the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Gives the base Java.Lang.Object this type's member table, so lookups made by the
			/// base class resolve against the listener's Java class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support members with [Register] attributes, see https://github.com/xamarin/xamarin-android/issues/1634 for more information.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:AOT", Justification = "Members are registered, but we don't know what registered Java symbols are used at runtime.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class handle reported to the base class as this binding's class. It is the same
			/// handle that class_ref returns.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type registered in _members, which is AutoLoggingOnClickListener itself.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object instead of creating one. The transfer value says
			/// whether this wrapper takes over the given reference. Java.Lang.Object.GetObject
			/// reaches the type through this constructor when it wraps a handle.
			/// </summary>
			internal AutoLoggingOnClickListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessLoggingEventListener$AutoLoggingOnClickListener']/constructor[@name='CodelessLoggingEventListener.AutoLoggingOnClickListener' and count(parameter)=3 and parameter[1][@type='com.facebook.appevents.codeless.internal.EventBinding'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.view.View']]"
			[global::Android.Runtime.Register (".ctor", "(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/view/View;)V", "")]
			public unsafe AutoLoggingOnClickListener (global::Com.Facebook.Appevents.Codeless.Internal.EventBinding mapping, global::Android.Views.View rootView, global::Android.Views.View hostView) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a Java peer is already attached when the base constructor returns, no second
				// Java object is created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Three JNI arguments on the stack, in the order of the Java constructor
					// signature: EventBinding, root view, host view.
					var __args = stackalloc JniArgumentValue [3];
					// A null managed argument becomes IntPtr.Zero, which JNI passes as a Java
					// null.
					__args [0] = new JniArgumentValue (mapping == null ? IntPtr.Zero : ((global::Java.Lang.Object) mapping).Handle);
					__args [1] = new JniArgumentValue (rootView == null ? IntPtr.Zero : ((global::Java.Lang.Object) rootView).Handle);
					__args [2] = new JniArgumentValue (hostView == null ? IntPtr.Zero : ((global::Java.Lang.Object) hostView).Handle);
					// The class is sealed, so GetType() is always AutoLoggingOnClickListener here.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/view/View;)V", ((object) this).GetType (), __args);
					// Attaches the new Java object to this wrapper and takes ownership of its
					// local reference. This must happen before FinishCreateInstance, which
					// receives this and needs its handle.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with the same signature and the same three
					// arguments.
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/view/View;)V", this, __args);
				} finally {
					// Keeps the argument wrappers reachable until the JNI calls finish. Otherwise
					// they could be collected and release the Java objects whose raw handles were
					// passed.
					global::System.GC.KeepAlive (mapping);
					global::System.GC.KeepAlive (rootView);
					global::System.GC.KeepAlive (hostView);
				}
			}

			/// <summary>
			/// Each get or set goes to the Java object, and the managed side caches no copy of the
			/// value.
			/// </summary>
			public unsafe bool SupportCodelessLogging {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessLoggingEventListener.AutoLoggingOnClickListener']/method[@name='getSupportCodelessLogging' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSupportCodelessLogging", "()Z", "")]
				get {
					// The key is the Java method name, a dot, then its JNI signature. "()Z" means
					// no arguments and a boolean result.
					const string __id = "getSupportCodelessLogging.()Z";
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessLoggingEventListener.AutoLoggingOnClickListener']/method[@name='setSupportCodelessLogging' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[global::Android.Runtime.Register ("setSupportCodelessLogging", "(Z)V", "")]
				set {
					const string __id = "setSupportCodelessLogging.(Z)V";
					// One boolean argument, matching the "(Z)V" signature. The nonvirtual call
					// runs this class's own Java setter directly.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessLoggingEventListener.AutoLoggingOnClickListener']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[global::Android.Runtime.Register ("onClick", "(Landroid/view/View;)V", "")]
			public unsafe void OnClick (global::Android.Views.View view)
			{
				// Signature "(Landroid/view/View;)V": one View in, nothing returned, so the Java
				// implementation of onClick does all the work.
				const string __id = "onClick.(Landroid/view/View;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					// Abstract invocation resolves onClick on the object's runtime Java class, as
					// for an interface method.
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps the clicked view's wrapper alive until the Java onClick has returned.
					global::System.GC.KeepAlive (view);
				}
			}

			/// <summary>
			/// Member table used by every member above. It binds the Java class name to this
			/// managed type and resolves method IDs from the name-and-signature keys.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/facebook/appevents/codeless/CodelessLoggingEventListener$AutoLoggingOnClickListener", typeof (AutoLoggingOnClickListener));
		}
	}
}
