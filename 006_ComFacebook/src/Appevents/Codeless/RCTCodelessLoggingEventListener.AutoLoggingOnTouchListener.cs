/*
 * Wraps a Java touch listener so managed code can construct it from an EventBinding and two views,
 * forward touch events to it, and read or set its codeless-logging flag. Every member resolves its
 * Java method through the shared static _members table using a name plus JNI signature key. The
 * constructor allocates the Java object, attaches it to this wrapper and then runs the Java
 * constructor, in that order. Unlike the click listeners, the forwarded callback returns a boolean
 * back to the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Facebook.Appevents.Codeless {

	public partial class RCTCodelessLoggingEventListener {
		/// <java-name>com/facebook/appevents/codeless/RCTCodelessLoggingEventListener$AutoLoggingOnTouchListener</java-name>
		[global::Android.Runtime.Register ("com/facebook/appevents/codeless/RCTCodelessLoggingEventListener$AutoLoggingOnTouchListener", DoNotGenerateAcw=true)]
		public sealed class AutoLoggingOnTouchListener : global::Java.Lang.Object, global::Android.Views.View.IOnTouchListener {
			
			
			/// <summary>
			/// JNI handle of the Java nested touch-listener class. It hides the inherited member of
			/// the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Hands the base class this type's member table, so its JNI lookups use the
			/// touch-listener class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support members with [Register] attributes, see https://github.com/xamarin/xamarin-android/issues/1634 for more information.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:AOT", Justification = "Members are registered, but we don't know what registered Java symbols are used at runtime.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class handle reported to the base class. It is the same as class_ref.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type registered alongside the Java class, here AutoLoggingOnTouchListener.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an already existing Java listener. The transfer value decides who owns
			/// javaReference afterwards.
			/// </summary>
			internal AutoLoggingOnTouchListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='RCTCodelessLoggingEventListener$AutoLoggingOnTouchListener']/constructor[@name='RCTCodelessLoggingEventListener.AutoLoggingOnTouchListener' and count(parameter)=3 and parameter[1][@type='com.facebook.appevents.codeless.internal.EventBinding'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.view.View']]"
			[global::Android.Runtime.Register (".ctor", "(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/view/View;)V", "")]
			public unsafe AutoLoggingOnTouchListener (global::Com.Facebook.Appevents.Codeless.Internal.EventBinding mapping, global::Android.Views.View rootView, global::Android.Views.View hostView) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java peer is already attached, so only one Java object
				// backs this wrapper.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Three slots matching the constructor signature: EventBinding, root view,
					// host view.
					var __args = stackalloc JniArgumentValue [3];
					// Null maps to IntPtr.Zero, a Java null.
					__args [0] = new JniArgumentValue (mapping == null ? IntPtr.Zero : ((global::Java.Lang.Object) mapping).Handle);
					__args [1] = new JniArgumentValue (rootView == null ? IntPtr.Zero : ((global::Java.Lang.Object) rootView).Handle);
					__args [2] = new JniArgumentValue (hostView == null ? IntPtr.Zero : ((global::Java.Lang.Object) hostView).Handle);
					// Starts creation with the constructor signature. The sealed class means the
					// runtime type is always AutoLoggingOnTouchListener.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/view/View;)V", ((object) this).GetType (), __args);
					// Binds the new Java object and takes its local reference.
					// FinishCreateInstance is passed this, so the handle must already be set.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object just attached.
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/view/View;)V", this, __args);
				} finally {
					// Keeps the three wrappers alive until both creation calls have completed.
					global::System.GC.KeepAlive (mapping);
					global::System.GC.KeepAlive (rootView);
					global::System.GC.KeepAlive (hostView);
				}
			}

			/// <summary>
			/// Stored only on the Java side. Each access makes a nonvirtual JNI call to the class's
			/// own getter or setter.
			/// </summary>
			public unsafe bool SupportCodelessLogging {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='RCTCodelessLoggingEventListener.AutoLoggingOnTouchListener']/method[@name='getSupportCodelessLogging' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSupportCodelessLogging", "()Z", "")]
				get {
					// "()Z": no arguments, and the boolean result comes straight back from Java.
					const string __id = "getSupportCodelessLogging.()Z";
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='RCTCodelessLoggingEventListener.AutoLoggingOnTouchListener']/method[@name='setSupportCodelessLogging' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[global::Android.Runtime.Register ("setSupportCodelessLogging", "(Z)V", "")]
				set {
					const string __id = "setSupportCodelessLogging.(Z)V";
					// A single boolean slot, as the "(Z)V" signature requires.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='RCTCodelessLoggingEventListener.AutoLoggingOnTouchListener']/method[@name='onTouch' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.MotionEvent']]"
			[global::Android.Runtime.Register ("onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z", "")]
			public unsafe bool OnTouch (global::Android.Views.View view, global::Android.Views.MotionEvent motionEvent)
			{
				// Signature "(Landroid/view/View;Landroid/view/MotionEvent;)Z": a view and a
				// motion event in, a boolean out.
				const string __id = "onTouch.(Landroid/view/View;Landroid/view/MotionEvent;)Z";
				try {
					// Two slots in signature order: the touched view, then the motion event.
					var __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					__args [1] = new JniArgumentValue (motionEvent == null ? IntPtr.Zero : ((global::Java.Lang.Object) motionEvent).Handle);
					// Dispatched on the object's runtime Java class. Under Android's
					// View.OnTouchListener contract, true means the event was consumed.
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
					// The Java result is returned unchanged, so callers see exactly what the Java
					// listener decided.
					return __rm;
				} finally {
					// Keeps both argument wrappers alive while Java uses their handles.
					global::System.GC.KeepAlive (view);
					global::System.GC.KeepAlive (motionEvent);
				}
			}

			/// <summary>
			/// Shared member table binding the Java nested class name to this type and caching
			/// method lookups for every member above.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/facebook/appevents/codeless/RCTCodelessLoggingEventListener$AutoLoggingOnTouchListener", typeof (AutoLoggingOnTouchListener));
		}
	}
}
