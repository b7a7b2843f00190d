/*
 * Wraps Java classes from an Android SDK so managed code can create them and read them through
 * JNI. An abstract base class and its four sealed nested variants each keep a static peer-member
 * table keyed by a JNI class name. Every constructor, property and method routes its call through
 * that table with a name-and-signature string. On the way in, strings and lists become local Java
 * references, and on the way out, returned references become managed values. Public constructors
 * build the Java object in two steps, start and then finish, and adopt the new reference in
 * between. Temporary argument references are deleted in finally blocks, and a separate sealed
 * error class follows the same pattern with an int code and a string message.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Intercom.Binding.Android
{
    /// <include file="../Docs/Android/IntercomContent.xml" path="//Member[@MemberName='IntercomContent']" />
    [global::Android.Runtime.Register("io/intercom/android/sdk/IntercomContent", DoNotGenerateAcw = true)]
    public abstract class IntercomContent : global::Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI class handle resolved by _members. Each nested class declares its own
        /// class_ref with `new`, so code inside it names its own Java class and not this one.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='ThresholdClass']/*" />
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // ThresholdClass and ThresholdType both read from _members, so the Java class and
            // managed type the binding runtime compares against stay in step with the JNI name on
            // the Register attribute.
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='ThresholdType']/*" />
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            // Reports typeof(IntercomContent), the managed type given to XAPeerMembers below.
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// One table per binding class, shared by every instance. It caches the JNI class lookup
        /// and method IDs used by the calls in this type. The JNI name must match the Java class
        /// exactly, or the class lookup fails at runtime.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/IntercomContent", typeof(IntercomContent));

        /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='JniPeerMembers']/*" />
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                // Hands the runtime this class's own table, so calls made through the base Java
                // object machinery use lookups for this Java class.
                return _members;
            }
        }

        /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='IntercomContent'][0]/*" />
        protected IntercomContent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='IntercomContent'][0]/*" />
        [global::Android.Runtime.Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
        public unsafe IntercomContent(global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor was given IntPtr.Zero, so Handle is non-zero only if the
            // runtime has already attached a Java object to this instance, as when Java itself
            // creates the peer. Returning here avoids creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // The finally block must run even if the JNI call throws, so the marker stays
            // reachable for the whole call.
            try
            {
                // One stack slot for the one parameter in the signature
                // "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", which takes one object and
                // returns nothing. The slot lives only for this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null marker is sent as a null Java reference (IntPtr.Zero). Otherwise the
                // marker's existing handle is borrowed and is not released here.
                __args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
                // Uses GetType() rather than the declared type, so a subclass asks for an instance
                // of its own registered Java class.
                var __rm = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
                // TransferLocalRef makes the wrapper take over the returned local reference. The
                // handle is set before FinishCreateInstance so that the Java constructor runs on
                // the object this wrapper now holds.
                SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same signature and argument block used to
                // start creation. A different signature here would look up a different
                // constructor.
                _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
            }
            finally {
                // Keeps the marker from being collected, and its Java handle from being freed,
                // until the constructor call has returned.
                global::System.GC.KeepAlive (_constructor_marker);
            }
        }

        /// <include file="../Docs/Android/IntercomContent.xml" path="//Member[@MemberName='Article']" />
        [global::Android.Runtime.Register("io/intercom/android/sdk/IntercomContent$Article", DoNotGenerateAcw = true)]
        public sealed class Article : global::Intercom.Binding.Android.IntercomContent
        {
            /// <summary>
            /// The `$` in the registered name marks the nested Java class; this handle refers to
            /// that nested class, not to the outer one.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns Article's own table, not the base's, so every call on an Article resolves
            /// method IDs against the nested Java class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Both threshold members come from Article's table, so they name the nested Java class
            /// and typeof(Article).
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// ManagedPeerType here is typeof(IntercomContent.Article), the second argument given
            /// to XAPeerMembers below.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// The managed type passed here must be Article itself, so ManagedPeerType and
            /// ThresholdType report this class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/IntercomContent$Article", typeof(IntercomContent.Article));

            /// <summary>
            /// Wraps a Java reference that already exists, for example the result of Copy through
            /// GetObject below. The transfer argument decides whether the wrapper takes ownership
            /// of that reference.
            /// </summary>
            internal Article(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Article']/MemberGroup[@Name='Attributes']/Member[@MemberName='.ctor']/*" />
            [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
            public unsafe Article(string id)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Same guard as the base constructor: a handle already set by the runtime means
                // the Java object exists, so nothing is created.
                if (Handle != IntPtr.Zero)
                {
                    return;
                }
                // Creates a local Java string from id for the constructor argument. Deleting it
                // later does not free the string if the Java object keeps its own reference to it.
                IntPtr id_jstr = JNIEnv.NewString(id);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(id_jstr);
                    // "(Ljava/lang/String;)V" means one String argument and no return value, and
                    // it must match a Java constructor on the nested class. Article is sealed, so
                    // GetType() here is Article.
                    var __rm = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), __args);
                    // Adopts the new object's local reference before the Java constructor runs, in
                    // the same order as the base constructor.
                    SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    // Frees the temporary string in finally, so it is released even when creation
                    // throws.
                    JNIEnv.DeleteLocalRef(id_jstr);
                }
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Article']/MemberGroup[@Name='Properties']/Member[@MemberName='Id']/*" />
            public unsafe string Id
            {
                [global::Android.Runtime.Register("getId", "()Ljava/lang/String;", "")]
                get
                {
                    // The text before the first dot is the Java method name, and the text after it
                    // is the JNI signature. The nonvirtual call runs Article's own getId.
                    // GetString converts the returned reference to a managed string, and
                    // TransferLocalRef deletes that reference afterwards.
                    return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Article']/MemberGroup[@Name='Methods']/Member[@MemberName='Component1']/*" />
            [global::Android.Runtime.Register("component1", "()Ljava/lang/String;", "")]
            public unsafe string Component1()
            {
                // Reaches its result the same way as Id, but binds the separate Java method
                // component1, which has the same no-argument, String-returning signature.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Article']/MemberGroup[@Name='Methods']/Member[@MemberName='Copy']/*" />
            [global::Android.Runtime.Register("copy", "(Ljava/lang/String;)Lio/intercom/android/sdk/IntercomContent$Article;", "")]
            public unsafe IntercomContent.Article Copy(string id)
            {
                // The argument string is created before the try block, so the finally block only
                // ever deletes a reference that was made.
                IntPtr id_jstr = JNIEnv.NewString(id);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(id_jstr);
                    // The nonvirtual call passes the one-element argument block and gets back a
                    // local reference to the Java Article returned by copy.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Ljava/lang/String;)Lio/intercom/android/sdk/IntercomContent$Article;", this, __args);
                    // GetObject wraps the returned reference as an Article and takes ownership of
                    // it through TransferLocalRef. The returned wrapper then owns that reference,
                    // so only the argument string is deleted below.
                    return global::Java.Lang.Object.GetObject<IntercomContent.Article>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Only the id string is released here. The object reference now belongs to the
                    // returned wrapper.
                    JNIEnv.DeleteLocalRef(id_jstr);
                }
            }
        }

        /// <include file="../Docs/Android/IntercomContent.xml" path="//Member[@MemberName='Survey']" />
        [global::Android.Runtime.Register("io/intercom/android/sdk/IntercomContent$Survey", DoNotGenerateAcw = true)]
        public sealed class Survey : global::Intercom.Binding.Android.IntercomContent
        {
            /// <summary>
            /// JNI class handle for the nested "$Survey" class, kept apart from the outer class's
            /// handle.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns Survey's table, so Id, Component1 and Copy below look up their methods on
            /// the "$Survey" Java class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// The threshold class is the "$Survey" Java class, taken from the same table as the
            /// method IDs.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Reports typeof(IntercomContent.Survey), as given to XAPeerMembers below.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Keyed on the "$Survey" JNI name together with typeof(Survey). Both must name the
            /// same class for lookups and threshold checks to agree.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/IntercomContent$Survey", typeof(IntercomContent.Survey));

            /// <summary>
            /// Used when an existing Java Survey reference is wrapped, for example by GetObject in
            /// Copy.
            /// </summary>
            internal Survey(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Survey']/MemberGroup[@Name='Attributes']/Member[@MemberName='.ctor']/*" />
            [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
            public unsafe Survey(string id)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips creation when the runtime has already attached a Java object to this
                // instance.
                if (Handle != IntPtr.Zero)
                {
                    return;
                }
                // Local Java string for id, released in the finally block below whether or not
                // construction succeeds.
                IntPtr id_jstr = JNIEnv.NewString(id);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(id_jstr);
                    // Survey is sealed, so GetType() is Survey and the Java object is of the
                    // "$Survey" class, built from its one-String constructor.
                    var __rm = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), __args);
                    SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    // Deleting the argument reference here keeps repeated constructions from
                    // piling up local references in the current JNI frame.
                    JNIEnv.DeleteLocalRef(id_jstr);
                }
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Survey']/MemberGroup[@Name='Properties']/Member[@MemberName='Id']/*" />
            public unsafe string Id
            {
                [global::Android.Runtime.Register("getId", "()Ljava/lang/String;", "")]
                get
                {
                    // Calls getId without virtual dispatch, then converts the returned Java string
                    // and releases its local reference in one step.
                    return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Survey']/MemberGroup[@Name='Methods']/Member[@MemberName='Component1']/*" />
            [global::Android.Runtime.Register("component1", "()Ljava/lang/String;", "")]
            public unsafe string Component1()
            {
                // Calls the Java method component1 with the same conversion as Id. The result
                // comes from a separate Java method, not from the Id property.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Survey']/MemberGroup[@Name='Methods']/Member[@MemberName='Copy']/*" />
            [global::Android.Runtime.Register("copy", "(Ljava/lang/String;)Lio/intercom/android/sdk/IntercomContent$Survey;", "")]
            public unsafe IntercomContent.Survey Copy(string id)
            {
                // For example, survey.Copy("s2") builds a Java string "s2", calls copy with it and
                // wraps the Java Survey that comes back. The wrapper on which Copy is called is
                // not modified.
                IntPtr id_jstr = JNIEnv.NewString(id);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(id_jstr);
                    // Single argument block holding the "s2"-style string handle. The signature
                    // names the nested Survey class as the return type.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Ljava/lang/String;)Lio/intercom/android/sdk/IntercomContent$Survey;", this, __args);
                    // Wraps the returned reference as a Survey that owns it.
                    return global::Java.Lang.Object.GetObject<IntercomContent.Survey>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Releases only the argument string, after the call has returned or thrown.
                    JNIEnv.DeleteLocalRef(id_jstr);
                }
            }
        }

        /// <include file="../Docs/Android/IntercomContent.xml" path="//Member[@MemberName='Carousel']" />
        [global::Android.Runtime.Register("io/intercom/android/sdk/IntercomContent$Carousel", DoNotGenerateAcw = true)]
        public sealed class Carousel : global::Intercom.Binding.Android.IntercomContent
        {
            /// <summary>
            /// Handle for the "$Carousel" Java class, resolved once through the static table.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns Carousel's own table rather than the base's.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Threshold class for the "$Carousel" Java class, taken from Carousel's table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Threshold type is typeof(IntercomContent.Carousel).
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Pairs the "$Carousel" JNI name with typeof(Carousel), and every call in this class
            /// resolves through this table.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/IntercomContent$Carousel", typeof(IntercomContent.Carousel));

            /// <summary>
            /// Adopts an existing Java Carousel reference, for example from Copy; transfer decides
            /// ownership.
            /// </summary>
            internal Carousel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Carousel']/MemberGroup[@Name='Attributes']/Member[@MemberName='.ctor']/*" />
            [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
            public unsafe Carousel(string id)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Returns early when a Java object is already attached, so no second object is
                // made.
                if (Handle != IntPtr.Zero)
                {
                    return;
                }
                // Java copy of id, needed because JNI arguments must be Java references.
                IntPtr id_jstr = JNIEnv.NewString(id);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(id_jstr);
                    // Starts creating a Java "$Carousel" object through the one-String
                    // constructor.
                    var __rm = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), __args);
                    // The handle must be set before FinishCreateInstance so that the Java
                    // constructor runs on this wrapper's object.
                    SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    // Completes construction with the same signature and argument block.
                    _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    // Releases the id string whether construction succeeded or threw.
                    JNIEnv.DeleteLocalRef(id_jstr);
                }
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Carousel']/MemberGroup[@Name='Properties']/Member[@MemberName='Id']/*" />
            public unsafe string Id
            {
                [global::Android.Runtime.Register("getId", "()Ljava/lang/String;", "")]
                get
                {
                    // Nonvirtual getId call on the "$Carousel" class, returning a managed string
                    // and freeing the Java reference.
                    return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Carousel']/MemberGroup[@Name='Methods']/Member[@MemberName='Component1']/*" />
            [global::Android.Runtime.Register("component1", "()Ljava/lang/String;", "")]
            public unsafe string Component1()
            {
                // Binds component1; the result is converted the same way as Id.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='Carousel']/MemberGroup[@Name='Methods']/Member[@MemberName='Copy']/*" />
            [global::Android.Runtime.Register("copy", "(Ljava/lang/String;)Lio/intercom/android/sdk/IntercomContent$Carousel;", "")]
            public unsafe IntercomContent.Carousel Copy(string id)
            {
                // The id string is created outside the try block, so the finally block never
                // deletes an unset handle.
                IntPtr id_jstr = JNIEnv.NewString(id);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(id_jstr);
                    // Calls copy on this object with the string argument; the return type in the
                    // signature is the nested Carousel class.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Ljava/lang/String;)Lio/intercom/android/sdk/IntercomContent$Carousel;", this, __args);
                    // The returned reference is owned by the new Carousel wrapper.
                    return global::Java.Lang.Object.GetObject<IntercomContent.Carousel>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Frees the argument string; the result reference is left to the wrapper.
                    JNIEnv.DeleteLocalRef(id_jstr);
                }
            }
        }

        /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='HelpCenterCollections']/*" />
        [global::Android.Runtime.Register("io/intercom/android/sdk/IntercomContent$HelpCenterCollections", DoNotGenerateAcw = true)]
        public sealed class HelpCenterCollections : global::Intercom.Binding.Android.IntercomContent
        {
            /// <summary>
            /// Handle for the "$HelpCenterCollections" Java class, whose constructor and methods
            /// take and return java.util.List values.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns this class's own table, so list-based calls resolve against the nested Java
            /// class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='ThresholdClass']/*" />
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                // Threshold class for the "$HelpCenterCollections" Java class, from this class's
                // table.
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='ThresholdType']/*" />
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                // Threshold type is typeof(IntercomContent.HelpCenterCollections).
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Table keyed on the "$HelpCenterCollections" JNI name and its managed type.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/IntercomContent$HelpCenterCollections", typeof(IntercomContent.HelpCenterCollections));

            /// <summary>
            /// Wraps an existing Java object, as GetObject does for the result of Copy.
            /// </summary>
            internal HelpCenterCollections(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='HelpCenterCollections']/MemberGroup[@Name='Attributes']/Member[@MemberName='.ctor']/*" />
            [global::Android.Runtime.Register(".ctor", "(Ljava/util/List;)V", "")]
            public unsafe HelpCenterCollections(global::System.Collections.Generic.IList<string>? ids) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips creation when a Java object is already attached to this instance.
                if (Handle != IntPtr.Zero)
                    return;

                // Converts the managed list into a local reference to a Java List. For example,
                // ids ["c1", "c2"] becomes a Java List of two strings, passed as one argument.
                IntPtr native_ids = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (ids);

                // The finally block must release the list reference and keep ids alive even if
                // construction throws.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_ids);
                    // "(Ljava/util/List;)V" takes one List and returns nothing. The element type
                    // is not part of the JNI signature, so only the conversion above fixes it to
                    // strings.
                    var __rm = _members.InstanceMethods.StartCreateInstance("(Ljava/util/List;)V", this.GetType(), __args);
                    // Adopts the new object's local reference before the Java constructor runs.
                    SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance("(Ljava/util/List;)V", this, __args);
                } finally {
                    // Deletes the temporary list reference made for the argument.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ids);
                    // Keeps ids reachable until after the JNI call, so nothing tied to it is
                    // collected while Java is using the converted list.
                    global::System.GC.KeepAlive (ids);
                }
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='HelpCenterCollections']/MemberGroup[@Name='Properties']/Member[@MemberName='Ids']/*" />
            public unsafe global::System.Collections.Generic.IList<string>? Ids {
                // getIds takes no arguments and returns a List, per its signature.
                [global::Android.Runtime.Register ("getIds", "()Ljava/util/List;", "")] get  {
                    // FromJniHandle wraps the returned Java List as IList<string>, and
                    // TransferLocalRef hands the local reference over to that wrapper.
                    return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getIds.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='HelpCenterCollections']/MemberGroup[@Name='Methods']/Member[@MemberName='Component1']/*" />
            [global::Android.Runtime.Register ("component1", "()Ljava/util/List;", "")]
            public unsafe global::System.Collections.Generic.IList<string>? Component1 ()
            {
                // Calls component1 and wraps its List result the same way as Ids.
                return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <include file="../Docs/Android/IntercomContent.xml" path="/Type[@Name='IntercomContent']/Member[@MemberName='HelpCenterCollections']/MemberGroup[@Name='Methods']/Member[@MemberName='Copy']/*" />
            [global::Android.Runtime.Register ("copy", "(Ljava/util/List;)Lio/intercom/android/sdk/IntercomContent$HelpCenterCollections;", "")]
            public unsafe global::Intercom.Binding.Android.IntercomContent.HelpCenterCollections? Copy (global::System.Collections.Generic.IList<string>? ids)
            {
                // Converts ids to a local Java List reference before the call, as the constructor
                // does.
                IntPtr native_ids = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (ids);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_ids);
                    // Calls copy nonvirtually with the converted list and gets a local reference
                    // to a new Java HelpCenterCollections.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Ljava/util/List;)Lio/intercom/android/sdk/IntercomContent$HelpCenterCollections;", this, __args);
                    // Wraps the result as HelpCenterCollections that owns the reference. The
                    // declared return type is nullable.
                    return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.IntercomContent.HelpCenterCollections>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Releases the temporary list reference; the result reference is left to the
                    // wrapper.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ids);
                    // Keeps the managed ids list alive until the copy call has finished.
                    global::System.GC.KeepAlive (ids);
                }
            }
        }
    }

    /// <include file="../Docs/Android/IntercomError.xml" path="//Member[@MemberName='IntercomError']" />
    [global::Android.Runtime.Register("io/intercom/android/sdk/IntercomError", DoNotGenerateAcw = true)]
    public sealed class IntercomError : global::Java.Lang.Object
    {
        /// <summary>
        /// Handle for the Java error class, resolved through this class's table.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <include file="../Docs/Android/IntercomError.xml" path="/Type[@Name='IntercomError']/Member[@MemberName='ThresholdClass']/*" />
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Threshold class comes from the error class's own table.
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <include file="../Docs/Android/IntercomError.xml" path="/Type[@Name='IntercomError']/Member[@MemberName='ThresholdType']/*" />
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            // Threshold type is typeof(IntercomError).
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// One shared table for all error wrappers, keyed on the Java error class name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/IntercomError", typeof(IntercomError));

        /// <include file="../Docs/Android/IntercomError.xml" path="/Type[@Name='IntercomError']/Member[@MemberName='JniPeerMembers']/*" />
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                // Exposes the error class's table to the runtime.
                return _members;
            }
        }

        /// <summary>
        /// Wraps an existing Java error object; transfer decides whether the reference is taken
        /// over.
        /// </summary>
        internal IntercomError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <include file="../Docs/Android/IntercomError.xml" path="/Type[@Name='IntercomError']/Member[@MemberName='IntercomError'][1]/*" />
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe IntercomError() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early if a Java object is already attached, as in the other public
            // constructors.
            if (Handle != IntPtr.Zero)
                return;

            // "()V" takes no arguments, so a null argument block is passed. No temporary
            // references are made, so no try/finally is needed.
            var __rm = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
            // Adopts the new object's local reference before the no-argument Java constructor
            // runs.
            SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction with the same "()V" signature.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <include file="../Docs/Android/IntercomError.xml" path="/Type[@Name='IntercomError']/Member[@MemberName='IntercomError'][0]/*" />
        [global::Android.Runtime.Register(".ctor", "(ILjava/lang/String;)V", "")]
        public unsafe IntercomError(int errorCode, string errorMessage) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation if a Java object is already attached.
            if (Handle != IntPtr.Zero)
                return;

            // The message needs a Java string; the code is passed by value and needs no reference.
            IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
            try {
                // Two slots, in the order of "(ILjava/lang/String;)V": int first, then String. For
                // example, (7, "failed") fills slot 0 with the jint 7 and slot 1 with the handle
                // of the Java string "failed".
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (errorCode);
                __args [1] = new JniArgumentValue (native_errorMessage);
                var __rm = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", this.GetType (), __args);
                SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the two-argument Java constructor on the object adopted above.
                _members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
            } finally {
                // Releases the message string even if construction throws.
                JNIEnv.DeleteLocalRef (native_errorMessage);
            }
        }

        /// <include file="../Docs/Android/IntercomError.xml" path="/Type[@Name='IntercomError']/Member[@MemberName='ErrorCode']/*" />
        public unsafe int ErrorCode {
            [global::Android.Runtime.Register ("getErrorCode", "()I", "")] get {
                // The int comes back directly as a jint, so there is no reference to convert or
                // release.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getErrorCode.()I", this, null);
            }
        }


        /// <include file="../Docs/Android/IntercomError.xml" path="/Type[@Name='IntercomError']/Member[@MemberName='ErrorMessage']/*" />
        public unsafe string ErrorMessage {
            [global::Android.Runtime.Register ("getErrorMessage", "()Ljava/lang/String;", "")] get {
                // Converts the returned Java string to a managed string and deletes its local
                // reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getErrorMessage.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }


        /// <include file="../Docs/Android/IntercomError.xml" path="/Type[@Name='IntercomError']/Member[@MemberName='Component1']/*" />
        [global::Android.Runtime.Register ("component1", "()I", "")]
        public unsafe int Component1 ()
        {
            // Binds component1, which returns an int per its "()I" signature, with no reference
            // handling.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method ("component1.()I", this, null);
        }

        /// <include file="../Docs/Android/IntercomError.xml" path="/Type[@Name='IntercomError']/Member[@MemberName='Component2']/*" />
        [global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
        public unsafe string? Component2 ()
        {
            // Declared nullable; GetString converts whatever reference component2 returns and
            // releases it.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <include file="../Docs/Android/IntercomError.xml" path="/Type[@Name='IntercomError']/Member[@MemberName='Copy']/*" />
        [global::Android.Runtime.Register ("copy", "(ILjava/lang/String;)Lio/intercom/android/sdk/IntercomError;", "")]
        public unsafe global::Intercom.Binding.Android.IntercomError Copy (int errorCode, string errorMessage)
        {
            // The message string is created before try, so the finally block only deletes a handle
            // that exists.
            IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (errorCode);
                __args [1] = new JniArgumentValue (native_errorMessage);
                // The argument block order (int, then String) must match the copy signature.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(ILjava/lang/String;)Lio/intercom/android/sdk/IntercomError;", this, __args);
                // The returned error wrapper owns the new Java object's reference.
                return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.IntercomError>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Frees only the temporary message string.
                JNIEnv.DeleteLocalRef (native_errorMessage);
            }
        }
    }
}
