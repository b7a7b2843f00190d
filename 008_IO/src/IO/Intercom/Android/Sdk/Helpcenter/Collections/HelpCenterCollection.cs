/*
 * Wraps a Java help-center collection object so .NET code can build one, read its summary, id,
 * title and article count, and copy it with new values. Every member routes through the shared
 * static _members table, which resolves the Java class by its JNI name and dispatches calls by
 * name-plus-descriptor strings. The public constructor creates the Java object and binds it to
 * this wrapper. The getters and Copy then call into that Java instance, convert any returned local
 * reference to a .NET value, and release the reference. The nested Companion type only binds the
 * Java companion class and exposes no calls.
 */
using Android.Runtime;
using Java.Interop;
namespace IO.Intercom.Android.Sdk.Helpcenter.Collections {
    /// <summary>
    ///     <para>A collection in the help center. Each collection is made up of articles</para>
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/helpcenter/collections/HelpCenterCollection", DoNotGenerateAcw = true)]
    public sealed class HelpCenterCollection : global::Java.Lang.Object {
        /// <summary>
        /// JNI class handle for the Java type, read from the peer table rather than looked up
        /// separately, so it stays in step with _members.
        /// </summary>
        internal static new nint class_ref {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// Points the base Java.Lang.Object plumbing at this type's own peer table, so instance
        /// calls resolve against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get => _members;
        }

        /// <summary>
        /// The base class uses this handle and ThresholdType below to work out which Java class the
        /// binding maps to.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// The managed type registered in _members, here HelpCenterCollection itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get => _members.ManagedPeerType;
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer tells the base class whether to take
        /// ownership of the reference or leave it to the caller.
        /// </summary>
        internal HelpCenterCollection(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.collections']/class[@name='HelpCenterCollection']/constructor[@name='HelpCenterCollection' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", "")]
        public unsafe HelpCenterCollection(string? summary, string? id, string? title, int articlesCount) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer) {
            // The base call passes a zero handle, so Handle is normally still zero here. If a
            // handle is already attached, the Java object exists and creating a second one would
            // orphan it.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Each .NET string becomes a JNI local reference. A null string is passed as a zero
            // handle, which Java receives as null.
            nint native_summary = global::Android.Runtime.JNIEnv.NewString(summary);
            nint native_id = global::Android.Runtime.JNIEnv.NewString(id);
            nint native_title = global::Android.Runtime.JNIEnv.NewString(title);
            try {
                // The four slots must match the descriptor's order exactly: three strings, then
                // the int (I). Reordering them would pass values to the wrong Java parameters.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_summary);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_id);
                __args[2] = new global::Java.Interop.JniArgumentValue(native_title);
                __args[3] = new global::Java.Interop.JniArgumentValue(articlesCount);
                // Allocates the Java instance for this runtime type using the four-argument
                // constructor signature; the Java constructor itself runs in FinishCreateInstance.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", this.GetType(), __args);
                // Binds this wrapper to the new object before finishing. FinishCreateInstance is
                // passed this, so it needs the handle set; the wrapper takes over the local
                // reference.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", this, __args);
            } finally {
                // Runs whether construction succeeds or throws, so the three temporary string
                // references are always freed. The Java object keeps its own references to the
                // strings it stored.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_summary);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_id);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_title);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.collections']/class[@name='HelpCenterCollection']/method[@name='getArticlesCount' and count(parameter)=0]"
        public unsafe int ArticlesCount {
            // The id string names the Java getter and its JNI descriptor: no arguments, returns
            // int.
            [global::Android.Runtime.Register("getArticlesCount", "()I", "")]
            get {
                const string __id = "getArticlesCount.()I";
                // Calls the Java method nonvirtually; this matches the class being sealed, so
                // there are no overrides to dispatch to.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.collections']/class[@name='HelpCenterCollection']/method[@name='getId' and count(parameter)=0]"
        public unsafe string Id {
            [global::Android.Runtime.Register("getId", "()Ljava/lang/String;", "")]
            get {
                // The descriptor ()Ljava/lang/String; means no arguments and a java.lang.String
                // result.
                const string __id = "getId.()Ljava/lang/String;";
                // GetString converts the returned Java string to .NET and, with TransferLocalRef,
                // releases the local reference afterwards. The null-forgiving operator only
                // silences the compiler and does not check the value.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.collections']/class[@name='HelpCenterCollection']/method[@name='getSummary' and count(parameter)=0]"
        public unsafe string Summary {
            [global::Android.Runtime.Register("getSummary", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getSummary.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.collections']/class[@name='HelpCenterCollection']/method[@name='getTitle' and count(parameter)=0]"
        public unsafe string Title {
            [global::Android.Runtime.Register("getTitle", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getTitle.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.collections']/class[@name='HelpCenterCollection']/method[@name='component1' and count(parameter)=0]"
        [global::Android.Runtime.Register("component1", "()Ljava/lang/String;", "")]
        public unsafe string? Component1() {
            // In the Kotlin data-class convention that the componentN and copy names follow,
            // componentN returns the Nth constructor argument, so Component1 to Component3 line up
            // with summary, id and title.
            const string __id = "component1.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.collections']/class[@name='HelpCenterCollection']/method[@name='component2' and count(parameter)=0]"
        [global::Android.Runtime.Register("component2", "()Ljava/lang/String;", "")]
        public unsafe string? Component2() {
            const string __id = "component2.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.collections']/class[@name='HelpCenterCollection']/method[@name='component3' and count(parameter)=0]"
        [global::Android.Runtime.Register("component3", "()Ljava/lang/String;", "")]
        public unsafe string? Component3() {
            const string __id = "component3.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.collections']/class[@name='HelpCenterCollection']/method[@name='component4' and count(parameter)=0]"
        [global::Android.Runtime.Register("component4", "()I", "")]
        public unsafe int Component4() {
            // Returns int like ArticlesCount; as the fourth component it matches the fourth
            // constructor argument, articlesCount.
            const string __id = "component4.()I";
            return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.collections']/class[@name='HelpCenterCollection']/method[@name='copy' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
        [global::Android.Runtime.Register("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Lio/intercom/android/sdk/helpcenter/collections/HelpCenterCollection;", "")]
        public unsafe global::IO.Intercom.Android.Sdk.Helpcenter.Collections.HelpCenterCollection? Copy(string? summary, string? id, string? title, int articlesCount) {
            // Copy calls the Java copy method, which returns a separate HelpCenterCollection built
            // from these four arguments, so this instance is left unchanged.
            const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Lio/intercom/android/sdk/helpcenter/collections/HelpCenterCollection;";
            // Arguments are marshalled the same way as in the constructor: three string local
            // references plus the int, in descriptor order.
            nint native_summary = global::Android.Runtime.JNIEnv.NewString(summary);
            nint native_id = global::Android.Runtime.JNIEnv.NewString(id);
            nint native_title = global::Android.Runtime.JNIEnv.NewString(title);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_summary);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_id);
                __args[2] = new global::Java.Interop.JniArgumentValue(native_title);
                __args[3] = new global::Java.Interop.JniArgumentValue(articlesCount);
                // GetObject takes ownership of the returned local reference and produces a managed
                // wrapper, or null if Java returned null.
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Collections.HelpCenterCollection>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // These deletes cover only the argument strings. The result reference was already
                // handed to GetObject, so it is not deleted here.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_summary);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_id);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_title);
            }
        }

        /// <summary>
        /// Static peer table keyed by the JNI class name. Every getter, Copy, the constructor and
        /// the Threshold overrides look up methods through it, so a wrong name here breaks them
        /// all.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/helpcenter/collections/HelpCenterCollection", typeof(HelpCenterCollection));

        /// <summary>
        /// Binds the Java nested class named with the $Companion suffix. It has no public
        /// constructor, so instances only come from existing Java references.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/helpcenter/collections/HelpCenterCollection$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : global::Java.Lang.Object {
            /// <summary>
            /// Handle of the companion's own Java class, taken from its own _members and not from
            /// the outer type's table.
            /// </summary>
            internal static new nint class_ref {
                get => _members.JniPeerType.PeerReference.Handle;
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get => _members;
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get => _members.JniPeerType.PeerReference.Handle;
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get => _members.ManagedPeerType;
            }

            /// <summary>
            /// The only constructor, used to wrap a companion object obtained from Java.
            /// </summary>
            internal Companion(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
            /// <summary>
            /// This table is separate from the outer class's table and is keyed to the $Companion
            /// class name and the nested managed type.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/helpcenter/collections/HelpCenterCollection$Companion", typeof(HelpCenterCollection.Companion));
        }
    }
}
