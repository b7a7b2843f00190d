/*
 * Wraps a Java item-click listener for adapter views so managed code can construct it, forward
 * onItemClick to it and toggle its codeless-logging flag. All members share one static _members
 * table that maps this type to its Java class and resolves methods by name and JNI signature. The
 * constructor first creates the Java object and only then attaches and initialises it. Every call
 * converts managed wrappers to JNI handles and keeps those wrappers alive until Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Facebook.Appevents.Codeless {

	public partial class CodelessLoggingEventListener {
		/// <java-name>com/facebook/appevents/codeless/CodelessLoggingEventListener$AutoLoggingOnItemClickListener</java-name>
		[global::Android.Runtime.Register ("com/facebook/appevents/codeless/CodelessLoggingEventListener$AutoLoggingOnItemClickListener", DoNotGenerateAcw=true)]
		public sealed class AutoLoggingOnItemClickListener : global::Java.Lang.Object, global::Android.Widget.AdapterView.IOnItemClickListener {
			
			
			/// <summary>
			/// JNI handle of the Java nested listener class. It hides the base member of the same
			/// name and reads the handle from _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Supplies the base class with this type's member table, so inherited JNI lookups
			/// target the item-click listener class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support members with [Register] attributes, see https://github.com/xamarin/xamarin-android/issues/1634 for more information.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:AOT", Justification = "Members are registered, but we don't know what registered Java symbols are used at runtime.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class handle that the base class sees for this binding. It is the same value as
			/// class_ref.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type recorded in _members, here AutoLoggingOnItemClickListener.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when an existing Java listener object is wrapped, for example by GetObject.
			/// Ownership of javaReference follows the transfer value.
			/// </summary>
			internal AutoLoggingOnItemClickListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessLoggingEventListener$AutoLoggingOnItemClickListener']/constructor[@name='CodelessLoggingEventListener.AutoLoggingOnItemClickListener' and count(parameter)=3 and parameter[1][@type='com.facebook.appevents.codeless.internal.EventBinding'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.widget.AdapterView']]"
			[global::Android.Runtime.Register (".ctor", "(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/widget/AdapterView;)V", "")]
			public unsafe AutoLoggingOnItemClickListener (global::Com.Facebook.Appevents.Codeless.Internal.EventBinding mapping, global::Android.Views.View rootView, global::Android.Widget.AdapterView hostView) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java object creation when the base constructor has already left a peer
				// attached.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Argument order must match the constructor signature: EventBinding, View,
					// AdapterView.
					var __args = stackalloc JniArgumentValue [3];
					// Null wrappers are sent as IntPtr.Zero, which Java sees as null.
					__args [0] = new JniArgumentValue (mapping == null ? IntPtr.Zero : ((global::Java.Lang.Object) mapping).Handle);
					__args [1] = new JniArgumentValue (rootView == null ? IntPtr.Zero : ((global::Java.Lang.Object) rootView).Handle);
					__args [2] = new JniArgumentValue (hostView == null ? IntPtr.Zero : ((global::Java.Lang.Object) hostView).Handle);
					// Creation starts from the full JNI constructor signature. The host view
					// parameter is typed AdapterView, unlike the click listener's View.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/widget/AdapterView;)V", ((object) this).GetType (), __args);
					// Takes over the local reference to the new Java object. Binding it here lets
					// the next call, which is passed this, find the handle.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Invokes the Java constructor with the prepared arguments to finish
					// initialising the object.
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/facebook/appevents/codeless/internal/EventBinding;Landroid/view/View;Landroid/widget/AdapterView;)V", this, __args);
				} finally {
					// Holds all three arguments until the JNI calls finish, so their Java objects
					// stay valid while the raw handles are in use.
					global::System.GC.KeepAlive (mapping);
					global::System.GC.KeepAlive (rootView);
					global::System.GC.KeepAlive (hostView);
				}
			}

			/// <summary>
			/// Backed entirely by the Java getter and setter. Each access is a separate JNI call.
			/// </summary>
			public unsafe bool SupportCodelessLogging {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessLoggingEventListener.AutoLoggingOnItemClickListener']/method[@name='getSupportCodelessLogging' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSupportCodelessLogging", "()Z", "")]
				get {
					// "()Z": no parameters and a boolean result, read through a nonvirtual call on
					// this object.
					const string __id = "getSupportCodelessLogging.()Z";
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessLoggingEventListener.AutoLoggingOnItemClickListener']/method[@name='setSupportCodelessLogging' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[global::Android.Runtime.Register ("setSupportCodelessLogging", "(Z)V", "")]
				set {
					const string __id = "setSupportCodelessLogging.(Z)V";
					// One JNI slot for the boolean value, as the "(Z)V" setter signature requires.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless']/class[@name='CodelessLoggingEventListener.AutoLoggingOnItemClickListener']/method[@name='onItemClick' and count(parameter)=4 and parameter[1][@type='android.widget.AdapterView'] and parameter[2][@type='android.view.View'] and parameter[3][@type='int'] and parameter[4][@type='long']]"
			[global::Android.Runtime.Register ("onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", "")]
			public unsafe void OnItemClick (global::Android.Widget.AdapterView parent, global::Android.Views.View view, int position, long id)
			{
				const string __id = "onItemClick.(Landroid/widget/AdapterView;Landroid/view/View;IJ)V";
				try {
					// Four slots in signature order: parent adapter view, clicked view, position,
					// id.
					var __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (parent == null ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
					__args [1] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					// Position is passed unchanged as a JNI int.
					__args [2] = new JniArgumentValue (position);
					// Id is passed unchanged as a JNI long, so the full 64-bit value reaches Java.
					__args [3] = new JniArgumentValue (id);
					// Calls onItemClick on the object's runtime Java class, as for an interface
					// method.
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Only the two object arguments need keeping alive. Position and id are plain
					// values copied into the argument slots.
					global::System.GC.KeepAlive (parent);
					global::System.GC.KeepAlive (view);
				}
			}

			/// <summary>
			/// Shared member table binding the Java nested class name to this managed type and
			/// caching the method lookups used above.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/facebook/appevents/codeless/CodelessLoggingEventListener$AutoLoggingOnItemClickListener", typeof (AutoLoggingOnItemClickListener));
		}
	}
}
