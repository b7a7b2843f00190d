/*
 * Exposes the Java class's ANY and MAIN static fields as IThreadEnforcer properties. Each read
 * fetches the field again through the shared member table, then wraps the returned local reference
 * and hands its ownership to the wrapper.
 */
using Android.Runtime;

namespace Com.Squareup.Otto
{
    /// <summary>C# Implementation of com.squareup.otto.ThreadEnforcer</summary>
    public partial class ThreadEnforcer
    {
        /// <summary>Field accessor for com.squareup.otto.ThreadEnforcer.ANY</summary>
        [Register("ANY")]
        public static IThreadEnforcer Any =>
            GetObject<IThreadEnforcer>(_members.StaticFields.GetObjectValue("ANY.Lcom/squareup/otto/ThreadEnforcer;").Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>Field accessor for com.squareup.otto.ThreadEnforcer.MAIN</summary>
        [Register("MAIN")]
        public static IThreadEnforcer Main =>
            GetObject<IThreadEnforcer>(_members.StaticFields.GetObjectValue("MAIN.Lcom/squareup/otto/ThreadEnforcer;").Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Both accessors use this table. Each lookup string joins the field name and its JNI type
        /// signature with a dot, so changing either part stops the field from resolving.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/squareup/otto/ThreadEnforcer", typeof(ThreadEnforcer));
    }
}
