/*
 * Lets managed code use a Java database adapter class through JNI, and lets Java call back into
 * managed subclasses that override its methods. Each Java method gets a public virtual wrapper
 * that does four things: it turns its arguments into JNI values, invokes the Java method by its
 * "name.signature" key through the shared static _members, converts the result, and frees the
 * local references it created. A matching static n_ callback, reached through a lazily cached
 * delegate, carries Java calls back into a managed override by turning raw handles into managed
 * values. The constructor creates the Java object, attaches its handle to this peer, and only then
 * runs the Java constructor. The nested Table class wraps a Java enum, reading its constants as
 * static fields of the Java class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.DB {

	/// <summary>
	/// Binds this managed type to the Java class of that JNI name; DoNotGenerateAcw means no Java
	/// callable wrapper is produced for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/db/DBAdapter", DoNotGenerateAcw=true)]
	public class DBAdapter : global::Java.Lang.Object {

		/// <summary>
		/// Mirrors the Java constant DB_UNDEFINED_CODE; being a C# const, the value -3 is copied
		/// into calling code at build time and is never read from Java at run time.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("DB_UNDEFINED_CODE")]
		public const int DbUndefinedCode = -3;
		/// <summary>
		/// JNI handle of the Java class, taken from _members; the `new` hides the base class_ref so
		/// code inside this type resolves to this Java class and not to java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this peer takes over the given reference or must leave it to the caller.
		/// </summary>
		protected DBAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object by calling its (Context, config) constructor; either argument
		/// may be null and is then passed to Java as null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "")]
		public unsafe DBAdapter (global::Android.Content.Context context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side built the object and is now activating
			// this managed peer; running the Java constructor again would make a second Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Room for exactly two JNI arguments on the stack, in the order of the signature:
				// context first, then config.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				// Passing GetType() lets a managed subclass get a Java object of its own
				// registered class instead of the plain DBAdapter class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", GetType (), __args);
				// The handle must be attached before FinishCreateInstance runs the Java
				// constructor, so that any callback from that constructor into an overridden
				// method finds this peer; TransferLocalRef lets the peer take over and release the
				// local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", this, __args);
			} finally {
				// Keeps the managed wrappers of both arguments reachable until the Java
				// constructor has returned, so the handles copied into __args stay valid during
				// the call.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (config);
			}
		}

		/// <summary>
		/// Cached delegate that carries Java calls of getLastUninstallTimestamp into a managed
		/// override; it stays null until the handler below first asks for it and is reused after
		/// that.
		/// </summary>
		static Delegate? cb_getLastUninstallTimestamp;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on the getter; the runtime calls
		/// it when it registers native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetLastUninstallTimestampHandler ()
		{
			if (cb_getLastUninstallTimestamp == null)
				cb_getLastUninstallTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLastUninstallTimestamp);
			return cb_getLastUninstallTimestamp;
		}

		/// <summary>
		/// Entry point from Java; DoNotTransfer leaves the reference to Java, and the call goes
		/// through the virtual property so a subclass override supplies the value.
		/// </summary>
		static long n_GetLastUninstallTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.LastUninstallTimestamp;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads a long from Java getLastUninstallTimestamp "()J"; the value is returned as is,
		/// with no conversion or unit change.
		/// </summary>
		public virtual unsafe long LastUninstallTimestamp {
			[global::Android.Runtime.Register ("getLastUninstallTimestamp", "()J", "GetGetLastUninstallTimestampHandler")]
			get {
				const string __id = "getLastUninstallTimestamp.()J";
				// Passes null for the argument list because the Java method takes none.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback delegate for deleteMessageForId, made on first request by the handler
		/// below.
		/// </summary>
		static Delegate? cb_deleteMessageForId_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeleteMessageForId_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_deleteMessageForId_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_deleteMessageForId_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_DeleteMessageForId_Ljava_lang_String_Ljava_lang_String_);
			return cb_deleteMessageForId_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java strings to managed strings, which are null when Java passed null,
		/// then dispatches to the virtual DeleteMessageForId and returns its bool to Java.
		/// </summary>
		static bool n_DeleteMessageForId_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageId, IntPtr native_userId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer);
			string? userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeleteMessageForId (messageId, userId);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java deleteMessageForId(String, String) and returns its boolean result unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("deleteMessageForId", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetDeleteMessageForId_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual bool DeleteMessageForId (string? messageId, string? userId)
		{
			// Each NewString makes a JNI local reference; a null string becomes a null handle, so
			// Java receives null.
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			IntPtr native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_messageId);
				__args [1] = new JniArgumentValue (native_userId);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("deleteMessageForId.(Ljava/lang/String;Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				// Released in finally so that both local references are freed even when the Java
				// call throws; without this, repeated calls could exhaust the JNI local reference
				// table.
				JNIEnv.DeleteLocalRef (native_messageId);
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		/// <summary>
		/// Cached callback delegate for doesPushNotificationIdExist, made on first request.
		/// </summary>
		static Delegate? cb_doesPushNotificationIdExist_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDoesPushNotificationIdExist_Ljava_lang_String_Handler ()
		{
			if (cb_doesPushNotificationIdExist_Ljava_lang_String_ == null)
				cb_doesPushNotificationIdExist_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DoesPushNotificationIdExist_Ljava_lang_String_);
			return cb_doesPushNotificationIdExist_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path: wraps the id as a managed string, which is null when Java passed
		/// null, and returns the bool from the virtual method.
		/// </summary>
		static bool n_DoesPushNotificationIdExist_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DoesPushNotificationIdExist (id);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java doesPushNotificationIdExist(String) with one string argument and returns its
		/// boolean.
		/// </summary>
		[global::Android.Runtime.Register ("doesPushNotificationIdExist", "(Ljava/lang/String;)Z", "GetDoesPushNotificationIdExist_Ljava_lang_String_Handler")]
		public unsafe virtual bool DoesPushNotificationIdExist (string? id)
		{
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("doesPushNotificationIdExist.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				// The id's local reference is freed whatever the outcome of the call.
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Cached callback delegate for fetchPushNotificationIds, made on first request.
		/// </summary>
		static Delegate? cb_fetchPushNotificationIds;
#pragma warning disable 0169
		static Delegate GetFetchPushNotificationIdsHandler ()
		{
			if (cb_fetchPushNotificationIds == null)
				cb_fetchPushNotificationIds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FetchPushNotificationIds);
			return cb_fetchPushNotificationIds;
		}

		/// <summary>
		/// Turns the managed string[] from the override into a new Java String[] with NewArray and
		/// returns that handle to Java.
		/// </summary>
		static IntPtr n_FetchPushNotificationIds (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.FetchPushNotificationIds ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java fetchPushNotificationIds and converts the returned Java String[] into a
		/// managed string[].
		/// </summary>
		[global::Android.Runtime.Register ("fetchPushNotificationIds", "()[Ljava/lang/String;", "GetFetchPushNotificationIdsHandler")]
		public unsafe virtual string [] FetchPushNotificationIds ()
		{
			const string __id = "fetchPushNotificationIds.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets GetArray release the returned local reference once the
			// elements have been read into the managed array.
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// Cached callback delegate for fetchUserProfileById, made on first request.
		/// </summary>
		static Delegate? cb_fetchUserProfileById_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFetchUserProfileById_Ljava_lang_String_Handler ()
		{
			if (cb_fetchUserProfileById_Ljava_lang_String_ == null)
				cb_fetchUserProfileById_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FetchUserProfileById_Ljava_lang_String_);
			return cb_fetchUserProfileById_Ljava_lang_String_;
		}

		/// <summary>
		/// Calls the virtual FetchUserProfileById with the converted id; ToLocalJniHandle gives
		/// Java a fresh local reference to the returned JSONObject, or a null handle when it is
		/// null.
		/// </summary>
		static IntPtr n_FetchUserProfileById_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FetchUserProfileById (id));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java fetchUserProfileById(String) and wraps the returned org.json.JSONObject; the
		/// result is null when Java returns null.
		/// </summary>
		[global::Android.Runtime.Register ("fetchUserProfileById", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetFetchUserProfileById_Ljava_lang_String_Handler")]
		public unsafe virtual global::Org.Json.JSONObject? FetchUserProfileById (string? id)
		{
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fetchUserProfileById.(Ljava/lang/String;)Lorg/json/JSONObject;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, so it is not
				// released separately here.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Cached callback delegate for getMessages, made on first request.
		/// </summary>
		static Delegate? cb_getMessages_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetMessages_Ljava_lang_String_Handler ()
		{
			if (cb_getMessages_Ljava_lang_String_ == null)
				cb_getMessages_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetMessages_Ljava_lang_String_);
			return cb_getMessages_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the userId, asks the virtual GetMessages for a list, and turns that managed
		/// list into a Java ArrayList handle for the caller.
		/// </summary>
		static IntPtr n_GetMessages_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			// JavaList<CTMessageDAO>.ToLocalJniHandle does the managed-to-Java conversion,
			// matching the ArrayList return type in the signature.
			return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>.ToLocalJniHandle (__this.GetMessages (userId));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getMessages(String) and exposes the returned java.util.ArrayList as a managed
		/// IList of CTMessageDAO, or null when Java returns null.
		/// </summary>
		[global::Android.Runtime.Register ("getMessages", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetMessages_Ljava_lang_String_Handler")]
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>? GetMessages (string? userId)
		{
			IntPtr native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMessages.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// FromJniHandle wraps the returned ArrayList handle; TransferLocalRef gives the
				// wrapper the local reference.
				return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		/// <summary>
		/// Cached callback delegate for markReadMessageForId, made on first request.
		/// </summary>
		static Delegate? cb_markReadMessageForId_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetMarkReadMessageForId_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_markReadMessageForId_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_markReadMessageForId_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_MarkReadMessageForId_Ljava_lang_String_Ljava_lang_String_);
			return cb_markReadMessageForId_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Same argument handling as the deleteMessageForId callback: two Java strings become
		/// managed strings, possibly null, before the virtual call.
		/// </summary>
		static bool n_MarkReadMessageForId_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageId, IntPtr native_userId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer);
			string? userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.MarkReadMessageForId (messageId, userId);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java markReadMessageForId(String, String) and returns its boolean; the argument
		/// order, messageId then userId, must match the JNI signature.
		/// </summary>
		[global::Android.Runtime.Register ("markReadMessageForId", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetMarkReadMessageForId_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual bool MarkReadMessageForId (string? messageId, string? userId)
		{
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			IntPtr native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_messageId);
				__args [1] = new JniArgumentValue (native_userId);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("markReadMessageForId.(Ljava/lang/String;Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_messageId);
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		/// <summary>
		/// Cached callback delegate for removeUserProfile, made on first request.
		/// </summary>
		static Delegate? cb_removeUserProfile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveUserProfile_Ljava_lang_String_Handler ()
		{
			if (cb_removeUserProfile_Ljava_lang_String_ == null)
				cb_removeUserProfile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveUserProfile_Ljava_lang_String_);
			return cb_removeUserProfile_Ljava_lang_String_;
		}

		/// <summary>
		/// Void callback: converts the id and runs the virtual RemoveUserProfile; nothing is
		/// returned to Java.
		/// </summary>
		static void n_RemoveUserProfile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			__this.RemoveUserProfile (id);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java removeUserProfile(String) for its effect only, since the signature ends in V
		/// (void).
		/// </summary>
		[global::Android.Runtime.Register ("removeUserProfile", "(Ljava/lang/String;)V", "GetRemoveUserProfile_Ljava_lang_String_Handler")]
		public unsafe virtual void RemoveUserProfile (string? id)
		{
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				// InvokeVirtualVoidMethod is chosen to match the V return type; a method of
				// another return type would not match the key.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeUserProfile.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Cached callback delegate for storePushNotificationId, made on first request.
		/// </summary>
		static Delegate? cb_storePushNotificationId_Ljava_lang_String_J;
#pragma warning disable 0169
		static Delegate GetStorePushNotificationId_Ljava_lang_String_JHandler ()
		{
			if (cb_storePushNotificationId_Ljava_lang_String_J == null)
				cb_storePushNotificationId_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_StorePushNotificationId_Ljava_lang_String_J);
			return cb_storePushNotificationId_Ljava_lang_String_J;
		}

		/// <summary>
		/// The ttl arrives as a JNI long (J) and is passed to the override without conversion; only
		/// the id needs marshalling.
		/// </summary>
		static void n_StorePushNotificationId_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_id, long ttl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			__this.StorePushNotificationId (id, ttl);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java storePushNotificationId(String, long); the JNI signature
		/// (Ljava/lang/String;J)V fixes the order, id then ttl.
		/// </summary>
		[global::Android.Runtime.Register ("storePushNotificationId", "(Ljava/lang/String;J)V", "GetStorePushNotificationId_Ljava_lang_String_JHandler")]
		public unsafe virtual void StorePushNotificationId (string? id, long ttl)
		{
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				// A long goes into JniArgumentValue by value, so unlike the id string it needs no
				// local reference and no cleanup.
				__args [1] = new JniArgumentValue (ttl);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("storePushNotificationId.(Ljava/lang/String;J)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Cached callback delegate for storeUninstallTimestamp, made on first request.
		/// </summary>
		static Delegate? cb_storeUninstallTimestamp;
#pragma warning disable 0169
		static Delegate GetStoreUninstallTimestampHandler ()
		{
			if (cb_storeUninstallTimestamp == null)
				cb_storeUninstallTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StoreUninstallTimestamp);
			return cb_storeUninstallTimestamp;
		}

		/// <summary>
		/// No arguments to convert: only the peer is looked up before the virtual call.
		/// </summary>
		static void n_StoreUninstallTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.StoreUninstallTimestamp ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java storeUninstallTimestamp with no arguments and no result.
		/// </summary>
		[global::Android.Runtime.Register ("storeUninstallTimestamp", "()V", "GetStoreUninstallTimestampHandler")]
		public unsafe virtual void StoreUninstallTimestamp ()
		{
			const string __id = "storeUninstallTimestamp.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached callback delegate for storeUserProfile, made on first request.
		/// </summary>
		static Delegate? cb_storeUserProfile_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetStoreUserProfile_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_storeUserProfile_Ljava_lang_String_Lorg_json_JSONObject_ == null)
				cb_storeUserProfile_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_J) n_StoreUserProfile_Ljava_lang_String_Lorg_json_JSONObject_);
			return cb_storeUserProfile_Ljava_lang_String_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Wraps the incoming JSONObject handle without taking ownership (DoNotTransfer) and
		/// returns the override's long to Java.
		/// </summary>
		static long n_StoreUserProfile_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_obj)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			var obj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_obj, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.StoreUserProfile (id, obj);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java storeUserProfile(String, JSONObject) and returns the long it produces,
		/// unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("storeUserProfile", "(Ljava/lang/String;Lorg/json/JSONObject;)J", "GetStoreUserProfile_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
		public unsafe virtual long StoreUserProfile (string? id, global::Org.Json.JSONObject? obj)
		{
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				// A null obj is sent as a null handle; otherwise the wrapper's existing handle is
				// used, so no new local reference is made for it.
				__args [1] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("storeUserProfile.(Ljava/lang/String;Lorg/json/JSONObject;)J", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				// Keeps obj reachable until after the Java call, since only its raw handle was put
				// into __args.
				global::System.GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// Cached callback delegate for updatePushNotificationIds, made on first request.
		/// </summary>
		static Delegate? cb_updatePushNotificationIds_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdatePushNotificationIds_arrayLjava_lang_String_Handler ()
		{
			if (cb_updatePushNotificationIds_arrayLjava_lang_String_ == null)
				cb_updatePushNotificationIds_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdatePushNotificationIds_arrayLjava_lang_String_);
			return cb_updatePushNotificationIds_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Reads the Java String[] into a managed array, lets the override change it, then copies
		/// the managed elements back into the same Java array.
		/// </summary>
		static void n_UpdatePushNotificationIds_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string[]? ids = (string[]?) JNIEnv.GetArray (native_ids, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.UpdatePushNotificationIds (ids);
			// Copying back lets in-place changes made by the override reach the Java caller; a
			// null array has nothing to copy.
			if (ids != null)
				JNIEnv.CopyArray (ids, native_ids);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a managed string array to Java updatePushNotificationIds(String[]); changes Java
		/// makes to the array's elements are copied back into ids afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("updatePushNotificationIds", "([Ljava/lang/String;)V", "GetUpdatePushNotificationIds_arrayLjava_lang_String_Handler")]
		public unsafe virtual void UpdatePushNotificationIds (string[]? ids)
		{
			// NewArray makes a new Java String[] from ids; for a null ids it gives a null handle,
			// and Java receives null.
			IntPtr native_ids = JNIEnv.NewArray (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ids);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updatePushNotificationIds.([Ljava/lang/String;)V", this, __args);
			} finally {
				// Done only for a non-null ids, because a null array produced no Java array to
				// copy from or free.
				if (ids != null) {
					// Copy-back example: with ids = {"a","b"}, if Java sets element 1 to "c", then
					// ids[1] is "c" after the call. The copy must come before DeleteLocalRef,
					// which frees the Java array.
					JNIEnv.CopyArray (native_ids, ids);
					JNIEnv.DeleteLocalRef (native_ids);
				}
				global::System.GC.KeepAlive (ids);
			}
		}

		/// <summary>
		/// Cached callback delegate for upsertMessages, made on first request.
		/// </summary>
		static Delegate? cb_upsertMessages_Ljava_util_ArrayList_;
#pragma warning disable 0169
		static Delegate GetUpsertMessages_Ljava_util_ArrayList_Handler ()
		{
			if (cb_upsertMessages_Ljava_util_ArrayList_ == null)
				cb_upsertMessages_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpsertMessages_Ljava_util_ArrayList_);
			return cb_upsertMessages_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Wraps the incoming Java ArrayList as a managed IList without taking its reference, then
		/// hands it to the virtual UpsertMessages.
		/// </summary>
		static void n_UpsertMessages_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inboxMessages)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>? inboxMessages = global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>.FromJniHandle (native_inboxMessages, JniHandleOwnership.DoNotTransfer);
			__this.UpsertMessages (inboxMessages);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a list of CTMessageDAO to Java upsertMessages(ArrayList); null is sent as a null
		/// handle.
		/// </summary>
		[global::Android.Runtime.Register ("upsertMessages", "(Ljava/util/ArrayList;)V", "GetUpsertMessages_Ljava_util_ArrayList_Handler")]
		public unsafe virtual void UpsertMessages (global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>? inboxMessages)
		{
			// ToLocalJniHandle gives a local reference to a Java ArrayList for the managed list;
			// this method owns that reference and releases it below.
			IntPtr native_inboxMessages = global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>.ToLocalJniHandle (inboxMessages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_inboxMessages);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("upsertMessages.(Ljava/util/ArrayList;)V", this, __args);
			} finally {
				// Frees the list's local reference after the call, and KeepAlive keeps the managed
				// list reachable until then.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inboxMessages);
				global::System.GC.KeepAlive (inboxMessages);
			}
		}

		/// <summary>
		/// The single member table for this class, keyed by its JNI class name. Every wrapper looks
		/// up its Java method here by "name.signature" string, and class_ref, ThresholdClass and
		/// ThresholdType read from it too.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/db/DBAdapter", typeof (DBAdapter));

		/// <summary>
		/// Wraps the nested Java enum DBAdapter$Table. Constants are reached only through the
		/// static properties below or through ValueOf and Values, since the constructor is
		/// internal.
		/// </summary>
		[global::Android.Runtime.Register ("com/evvador/android/sdk/db/DBAdapter$Table", DoNotGenerateAcw=true)]
		public sealed class Table : global::Java.Lang.Enum {

			/// <summary>
			/// Each constant property reads the Java static field of that name and wraps it; the
			/// field key names both the field and its enum type.
			/// </summary>
			[global::Android.Runtime.Register ("EVENTS")]
			public static global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table Events {
				get {
					// GetObjectValue returns a local reference, which TransferLocalRef hands to
					// the wrapper; a fresh JNI read happens on every get.
					return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table> (_members.StaticFields.GetObjectValue ("EVENTS.Lcom/evvador/android/sdk/db/DBAdapter$Table;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("INBOX_MESSAGES")]
			public static global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table InboxMessages {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table> (_members.StaticFields.GetObjectValue ("INBOX_MESSAGES.Lcom/evvador/android/sdk/db/DBAdapter$Table;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("PROFILE_EVENTS")]
			public static global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table ProfileEvents {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table> (_members.StaticFields.GetObjectValue ("PROFILE_EVENTS.Lcom/evvador/android/sdk/db/DBAdapter$Table;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("PUSH_NOTIFICATIONS")]
			public static global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table PushNotifications {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table> (_members.StaticFields.GetObjectValue ("PUSH_NOTIFICATIONS.Lcom/evvador/android/sdk/db/DBAdapter$Table;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("PUSH_NOTIFICATION_VIEWED")]
			public static global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table PushNotificationViewed {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table> (_members.StaticFields.GetObjectValue ("PUSH_NOTIFICATION_VIEWED.Lcom/evvador/android/sdk/db/DBAdapter$Table;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("UNINSTALL_TS")]
			public static global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table UninstallTs {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table> (_members.StaticFields.GetObjectValue ("UNINSTALL_TS.Lcom/evvador/android/sdk/db/DBAdapter$Table;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("USER_PROFILES")]
			public static global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table UserProfiles {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table> (_members.StaticFields.GetObjectValue ("USER_PROFILES.Lcom/evvador/android/sdk/db/DBAdapter$Table;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Class handle for the nested enum, resolved through the Table's own _members and not
			/// through DBAdapter's.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only the runtime wraps existing enum constants through this constructor; managed
			/// code cannot create new constants.
			/// </summary>
			internal Table (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Calls Java getName() and converts the returned string; TransferLocalRef frees the
			/// returned local reference after conversion.
			/// </summary>
			public unsafe string Name {
				[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "")]
				get {
					const string __id = "getName.()Ljava/lang/String;";
					// Uses InvokeAbstractObjectMethod, so the call always dispatches through the
					// Java object.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Looks up a constant by its exact Java name through the enum's static valueOf. Per
			/// the Java enum rules, a name with no matching constant raises
			/// IllegalArgumentException and a null name raises NullPointerException, both surfacing
			/// here as Java exceptions.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/evvador/android/sdk/db/DBAdapter$Table;", "")]
			public static unsafe global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table ValueOf (string? name)
			{
				// The name's local reference is freed in finally, whether or not valueOf throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Static call, so no instance is passed; only the single string argument.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evvador/android/sdk/db/DBAdapter$Table;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Returns every constant of the Java enum, in declaration order, as Java's values()
			/// defines.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/evvador/android/sdk/db/DBAdapter$Table;", "")]
			public static unsafe global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table[] Values ()
			{
				const string __id = "values.()[Lcom/evvador/android/sdk/db/DBAdapter$Table;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the Java Table[] into a managed array of Table wrappers, freeing the
				// returned local reference.
				return (global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evvador.Android.Sdk.DB.DBAdapter.Table));
			}

			/// <summary>
			/// Member table for the nested enum, separate from DBAdapter's so its field and method
			/// keys resolve against the $Table class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/db/DBAdapter$Table", typeof (Table));
		}

	}
}
