/*
 * Lets .NET code drive a Java cache class through JNI: each managed method packs its arguments as
 * raw Java handles, calls the Java method of the same name through the shared member table, and
 * wraps any returned object reference in a managed peer. The nested Companion type wraps the
 * class's Kotlin companion object, whose Instance method is one way to get a CTCaches without
 * calling the constructor directly. Cache objects come back as LruCache or FileCache wrappers, and
 * sizes come back as plain ints.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Utils
{
    [Register("com/evvador/android/sdk/utils/CTCaches", DoNotGenerateAcw = true)]
    public sealed class CTCaches : Java.Lang.Object
    {
        /// <summary>
        /// JNI descriptor of the Java constructor (config, logger and a Kotlin marker, returning
        /// void); both creation steps below look the constructor up by it, so it must match the
        /// Java side exactly.
        /// </summary>
        const string ConstructorSignature = "(Lcom/evvador/android/sdk/utils/CTCachesConfig;Lcom/evvador/android/sdk/ILogger;Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

        /// <summary>
        /// Binds this type to the Java class by name and caches its method lookups; every call
        /// below finds its target through a "name.descriptor" key in this table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/utils/CTCaches", typeof(CTCaches));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists, for example the result of
        /// Companion.Instance; transfer says whether the wrapper takes over the given reference.
        /// </summary>
        internal CTCaches(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", ConstructorSignature, "")]
        public unsafe CTCaches(CTCachesConfig config, ILogger logger, Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this peer, so creating
            // another one would leave two Java objects for one managed wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Null managed arguments are passed as IntPtr.Zero, which Java receives as null.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(config == null ? IntPtr.Zero : config.Handle);
                // The cast throws InvalidCastException if the ILogger implementation does not
                // derive from Java.Lang.Object.
                args[1] = new JniArgumentValue(logger == null ? IntPtr.Zero : ((Java.Lang.Object)logger).Handle);
                args[2] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                // Creation runs in two steps so that the Java object is bound to this wrapper
                // before its constructor finishes; the wrapper then takes over the local reference
                // returned here.
                JniObjectReference created = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
                SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);
            }
            finally
            {
                // Only raw handles went to JNI, so these keep the managed arguments, and their
                // Java references, from being collected before the call returns.
                GC.KeepAlive(config);
                GC.KeepAlive(logger);
                GC.KeepAlive(_constructor_marker);
            }
        }

        [Register("freeMemory", "()V", "")]
        public unsafe void FreeMemory()
        {
            // Called non-virtually with no arguments, so the Java method declared on this class
            // runs even if a subclass overrides it.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("freeMemory.()V", this, null);
        }

        [Register("gifCache", "()Lcom/evvador/android/sdk/utils/LruCache;", "")]
        public unsafe LruCache GifCache()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("gifCache.()Lcom/evvador/android/sdk/utils/LruCache;", this, null);
            // The wrapper takes over the local reference that the JNI call returned.
            return GetObject<LruCache>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("gifCacheDisk", "(Ljava/io/File;)Lcom/evvador/android/sdk/utils/FileCache;", "")]
        public unsafe FileCache GifCacheDisk(Java.IO.File dir)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(dir == null ? IntPtr.Zero : dir.Handle);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("gifCacheDisk.(Ljava/io/File;)Lcom/evvador/android/sdk/utils/FileCache;", this, args);
                return GetObject<FileCache>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(dir);
            }
        }

        [Register("gifCacheSize", "()I", "")]
        public unsafe int GifCacheSize()
        {
            // The Java int comes back directly, with no wrapper object.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("gifCacheSize.()I", this, null);
        }

        [Register("imageCache", "()Lcom/evvador/android/sdk/utils/LruCache;", "")]
        public unsafe LruCache ImageCache()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("imageCache.()Lcom/evvador/android/sdk/utils/LruCache;", this, null);
            return GetObject<LruCache>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("imageCacheDisk", "(Ljava/io/File;)Lcom/evvador/android/sdk/utils/FileCache;", "")]
        public unsafe FileCache ImageCacheDisk(Java.IO.File dir)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(dir == null ? IntPtr.Zero : dir.Handle);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("imageCacheDisk.(Ljava/io/File;)Lcom/evvador/android/sdk/utils/FileCache;", this, args);
                return GetObject<FileCache>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(dir);
            }
        }

        [Register("imageCacheSize", "()I", "")]
        public unsafe int ImageCacheSize()
        {
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("imageCacheSize.()I", this, null);
        }

        [Register("com/evvador/android/sdk/utils/CTCaches$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            const string ConstructorSignature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

            static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/utils/CTCaches$Companion", typeof(Companion));

            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", ConstructorSignature, "")]
            public unsafe Companion(Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // As in the outer constructor, this skips creation when a Java object is already
                // bound.
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                    JniObjectReference created = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
                    SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);
                }
                finally
                {
                    GC.KeepAlive(_constructor_marker);
                }
            }

            [Register("clear", "()V", "")]
            public unsafe void Clear()
            {
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("clear.()V", this, null);
            }

            /// <summary>
            /// Passes config and logger to the Java instance method and wraps the CTCaches
            /// reference it returns; the Java side decides whether it returns a new object or an
            /// existing one.
            /// </summary>
            [Register("instance", "(Lcom/evvador/android/sdk/utils/CTCachesConfig;Lcom/evvador/android/sdk/ILogger;)Lcom/evvador/android/sdk/utils/CTCaches;", "")]
            public unsafe CTCaches Instance(CTCachesConfig config, ILogger logger)
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(config == null ? IntPtr.Zero : config.Handle);
                    args[1] = new JniArgumentValue(logger == null ? IntPtr.Zero : ((Java.Lang.Object)logger).Handle);
                    JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("instance.(Lcom/evvador/android/sdk/utils/CTCachesConfig;Lcom/evvador/android/sdk/ILogger;)Lcom/evvador/android/sdk/utils/CTCaches;", this, args);
                    return GetObject<CTCaches>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Keeps both arguments alive until the JNI call that received their raw
                    // handles has finished.
                    GC.KeepAlive(config);
                    GC.KeepAlive(logger);
                }
            }
        }
    }
}
