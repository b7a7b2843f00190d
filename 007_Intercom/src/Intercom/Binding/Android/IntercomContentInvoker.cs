/*
 * Gives the abstract content class a concrete subclass, so the binding runtime can wrap a Java
 * reference typed only as that abstract class. It creates no Java objects; it adopts existing
 * references through the base constructor and keeps its own peer-member table for the same Java
 * class name.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Intercom.Binding.Android;

[global::Android.Runtime.Register("io/intercom/android/sdk/IntercomContent", DoNotGenerateAcw = true)]
internal class IntercomContentInvoker : IntercomContent
{
    /// <summary>
    /// Passes the handle and ownership straight to the base. No Java object is created; an existing
    /// reference is only wrapped.
    /// </summary>
    public IntercomContentInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
    {
    }

    /// <summary>
    /// Uses the same JNI name as the base but pairs it with typeof(IntercomContentInvoker), so
    /// ThresholdType reports the invoker type.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/IntercomContent", typeof(IntercomContentInvoker));

    /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='JniPeerMembers']/*" />
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers
    {
        get
        {
            return _members;
        }
    }

    /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='ThresholdType']/*" />
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType
    {
        get
        {
            return _members.ManagedPeerType;
        }
    }
}
