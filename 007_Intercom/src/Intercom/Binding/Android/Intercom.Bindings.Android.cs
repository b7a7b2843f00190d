using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Intercom.Binding.Android {
	/// <summary>
	///  Entry point of the Intercom SDK
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom", DoNotGenerateAcw=true)]
	public sealed class Intercom : global::Java.Lang.Object {
		/// <summary>
		/// The JNI class reference held by the shared member table. Its lifetime is managed by the
		/// member table, so it must never be deleted here.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members metadata has been preserved for trimming")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposes the shared member table, so the base Java.Lang.Object calls and the binding
			// calls use the same cached lookups.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members metadata has been preserved for trimming")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java instance. transfer decides whether this wrapper
		/// takes ownership of, and later releases, the JNI reference.
		/// </summary>
		internal Intercom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A single shared member table caches the method, field and class lookups for every
		/// Intercom instance. The class name must match the Java class exactly, or every call will
		/// fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom", typeof (Intercom));
		/// <summary>
		/// The JNI registration name of a constant copied into managed code. Changing the value
		/// here has no effect on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("PUSH_RECEIVER")]
		public const string PushReceiver = (string) "intercom_sdk";

		[global::Android.Runtime.Register ("GONE")]
		public static global::Intercom.Binding.Android.Intercom.Visibility Gone {
			get {
				// Reads the Java static field each time the property is accessed. The returned
				// local reference is transferred to the wrapper, and GetObject may hand back the
				// same managed peer for the same Java enum constant.
				return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom.Visibility> (_members.StaticFields.GetObjectValue ("GONE.Lio/intercom/android/sdk/Intercom$Visibility;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("VISIBLE")]
		public static global::Intercom.Binding.Android.Intercom.Visibility Visible {
			get {
				return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom.Visibility> (_members.StaticFields.GetObjectValue ("VISIBLE.Lio/intercom/android/sdk/Intercom$Visibility;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the single listener implementor behind UnreadConversationCountEvent. It is weak so
		/// that this field alone does not keep the implementor alive. Removal works only while the
		/// target is still reachable.
		/// </summary>
		private global::System.WeakReference weak_implementor_AddUnreadConversationCountListener;

		/// <summary>
		///  Add a listener for number of unread conversation. This check is set to always happen
		///  every time a new message comes in to a conversation. For this listener to be removed, the method
		///  #removeUnreadConversationCountListener needs to be called
		/// </summary>
		public event global::System.EventHandler<global::Intercom.Binding.Android.UnreadConversationCountEventArgs>? UnreadConversationCountEvent {
			add {
				// The implementor is held through a weak reference, so a single Java listener
				// object serves every handler added to this event. On the first add,
				// __CreateIUnreadConversationCountListenerImplementor builds it and
				// AddUnreadConversationCountListener registers it with the SDK. Later adds only
				// chain the handler onto it.
				global::Java.Interop.EventHelper.AddEventHandler<global::Intercom.Binding.Android.IUnreadConversationCountListener, global::Intercom.Binding.Android.IUnreadConversationCountListenerImplementor> (
						ref weak_implementor_AddUnreadConversationCountListener,
						__CreateIUnreadConversationCountListenerImplementor,
						AddUnreadConversationCountListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removing a handler unregisters the shared Java listener only when __IsEmpty
				// reports that no handlers remain. While any handler is still attached, the
				// listener stays registered with the SDK.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Intercom.Binding.Android.IUnreadConversationCountListener, global::Intercom.Binding.Android.IUnreadConversationCountListenerImplementor> (
						ref weak_implementor_AddUnreadConversationCountListener,
						global::Intercom.Binding.Android.IUnreadConversationCountListenerImplementor.__IsEmpty,
						__v => RemoveUnreadConversationCountListener (__v),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory used by the event helper. It passes this client so that events raised by the
		/// implementor report it as their sender.
		/// </summary>
		private global::Intercom.Binding.Android.IUnreadConversationCountListenerImplementor __CreateIUnreadConversationCountListenerImplementor ()
		{
			return new global::Intercom.Binding.Android.IUnreadConversationCountListenerImplementor (this);
		}

		/// <summary>
		///  Property to get the number of unread conversation
		/// </summary>
		public unsafe int UnreadConversationCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Intercom']/method[@name='getUnreadConversationCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getUnreadConversationCount", "()I", "")]
			get {
				// The call is made nonvirtually through the member table, straight to the Java
				// getUnreadConversationCount. It returns the count as a Java int.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getUnreadConversationCount.()I", this, null);
			}
		}

		/// <summary>
		///  Register an {@link UnreadConversationCountListener} to be notified when unread message count is done.
		///  
		///  The callback will always be invoked on the main thread.
		///  
		///  Remove the listener using {@link Intercom#removeUnreadConversationCountListener(UnreadConversationCountListener)}
		/// </summary>
		[global::Android.Runtime.Register ("addUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "")]
		public unsafe void AddUnreadConversationCountListener (global::Intercom.Binding.Android.IUnreadConversationCountListener? listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is passed as a Java null and is not rejected here, so whether
				// that is allowed depends on the SDK.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addUnreadConversationCountListener.(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", this, __args);
			} finally {
				// Keeps the managed listener reachable until the JNI call has returned. Without
				// this, the collector could reclaim the peer after its Handle was read and before
				// Java finished using it.
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		///  Returns the default client to be used to launch Intercom experiences in the user experience (UX) from the
		///  current application context.
		/// </summary>
		[global::Android.Runtime.Register ("client", "()Lio/intercom/android/sdk/Intercom;", "")]
		public static unsafe global::Intercom.Binding.Android.Intercom? Client ()
		{
			// The id string combines the Java method name and its JNI signature. Both parts must
			// match the Java class exactly, or the lookup fails at run time.
			const string __id = "client.()Lio/intercom/android/sdk/Intercom;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// InvokeObjectMethod returns a local reference whose ownership passes to the wrapper
			// through TransferLocalRef. The null-forgiving operator only silences the compiler, so
			// a null from Java still comes back as null, matching the nullable return type.
			return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		///  Displays an article
		/// </summary>
		/// <param name="articleId">the id of the article to display</param>
		[global::Android.Runtime.Register ("displayArticle", "(Ljava/lang/String;)V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe void DisplayArticle (string? articleId)
		{
			// NewString allocates a JNI local reference, and returns zero for a null string, which
			// Java sees as null. The reference is freed in the finally block even if the call
			// throws, because a local reference table that keeps growing would eventually overflow
			// in a long-lived native frame.
			IntPtr native_articleId = JNIEnv.NewString (articleId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_articleId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("displayArticle.(Ljava/lang/String;)V", this, __args);
			} finally {
				// DeleteLocalRef is called even when native_articleId is zero, so a null string
				// takes the same path.
				JNIEnv.DeleteLocalRef (native_articleId);
			}
		}

		/// <summary>
		///  Displays a carousel
		/// </summary>
		/// <param name="carouselId">the id of the carousel to display</param>
		[global::Android.Runtime.Register ("displayCarousel", "(Ljava/lang/String;)V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe void DisplayCarousel (string? carouselId)
		{
			IntPtr native_carouselId = JNIEnv.NewString (carouselId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_carouselId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("displayCarousel.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_carouselId);
			}
		}

		/// <summary>
		///  Displays the conversations list screen. This lets users browse through their past conversations.
		/// </summary>
		[global::Android.Runtime.Register ("displayConversationsList", "()V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe void DisplayConversationsList ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("displayConversationsList.()V", this, null);
		}

		/// <summary>
		///  Displays the Intercom help center, available if one is set up for your workspace.
		/// </summary>
		[global::Android.Runtime.Register ("displayHelpCenter", "()V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe void DisplayHelpCenter ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("displayHelpCenter.()V", this, null);
		}

		/// <summary>
		///  Displays only specific collections in help center, available if one is set up for your workspace.
		/// </summary>
		[global::Android.Runtime.Register ("displayHelpCenterCollections", "(Ljava/util/List;)V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe void DisplayHelpCenterCollections (global::System.Collections.Generic.IList<string?>? collectionIds)
		{
			// Copies the managed list into a new Java List local reference. The copy is made once,
			// so later changes to collectionIds are not seen by the SDK.
			IntPtr native_collectionIds = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (collectionIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_collectionIds);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("displayHelpCenterCollections.(Ljava/util/List;)V", this, __args);
			} finally {
				// Frees the Java copy of the list, then keeps the managed list alive until the
				// call has finished.
				JNIEnv.DeleteLocalRef (native_collectionIds);
				global::System.GC.KeepAlive (collectionIds);
			}
		}

		/// <summary>
		///  Opens the Intercom message composer with no message, allowing users to send a message to your team.
		/// </summary>
		[global::Android.Runtime.Register ("displayMessageComposer", "()V", "")]
		public unsafe void DisplayMessageComposer ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("displayMessageComposer.()V", this, null);
		}

		/// <summary>
		/// Opens the composer with its text already filled in. A null message is sent as a Java
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("displayMessageComposer", "(Ljava/lang/String;)V", "")]
		public unsafe void DisplayMessageComposer (string? initialMessage)
		{
			IntPtr native_initialMessage = JNIEnv.NewString (initialMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_initialMessage);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("displayMessageComposer.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_initialMessage);
			}
		}

		/// <summary>
		///  Displays the Intercom UI consisting of the conversations list and help center. Users can browse and access any
		///  conversations they have had in the past. If a help center is available for your workspace, it can be browsed.
		/// </summary>
		[global::Android.Runtime.Register ("displayMessenger", "()V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe void DisplayMessenger ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("displayMessenger.()V", this, null);
		}

		/// <summary>
		///  Displays a survey if it has the {inapp}delivery option.
		///  
		///  This only shows the given survey once, and never again after that.
		/// </summary>
		/// <param name="surveyId">the id of the survey to display</param>
		[global::Android.Runtime.Register ("displaySurvey", "(Ljava/lang/String;)V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe void DisplaySurvey (string? surveyId)
		{
			IntPtr native_surveyId = JNIEnv.NewString (surveyId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_surveyId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("displaySurvey.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_surveyId);
			}
		}

		/// <summary>
		///  When you receive a remote notification from Intercom, call this method to handle that notification. Intercom
		///  will automatically display the content of that notification (e.g., a new message in a conversation) in a
		///  default UI or will call a custom handler set up by calling {@link com.intercom.api.notification.IntercomPushClient#setCustomNotificationHandler(LifecycleOwner, IntercomPushCustomNotificationHandler)}.
		///  
		///  Only notifications from Intercom should be passed to this method. You can use {@link #isIntercomPush} to
		///  determine if it is an Intercom notification. If it is, you should only call this method, and not perform
		///  your own handling of the notification.
		/// </summary>
		[global::Android.Runtime.Register ("handlePushMessage", "()V", "")]
		public unsafe void HandlePushMessage ()
		{
			// Overload that passes no task stack, leaving the SDK to decide how to build
			// navigation from a push.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("handlePushMessage.()V", this, null);
		}

		/// <summary>
		///  When you receive a remote notification from Intercom, call this method to handle that notification. Intercom
		///  will automatically display the content of that notification (e.g., a new message in a conversation) in a
		///  default UI or will call a custom handler set up by calling {@link com.intercom.api.notification.IntercomPushClient#setCustomNotificationHandler(LifecycleOwner, IntercomPushCustomNotificationHandler)}.
		///  
		///  Only notifications from Intercom should be passed to this method. You can use {@link #isIntercomPush} to
		///  determine if it is an Intercom notification. If it is, you should only call this method, and not perform
		///  your own handling of the notification.
		/// </summary>
		/// <param name="customStack">a custom TaskStackBuilder</param>
		[global::Android.Runtime.Register ("handlePushMessage", "(Landroid/app/TaskStackBuilder;)V", "")]
		public unsafe void HandlePushMessage (global::Android.App.TaskStackBuilder? customStack)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null TaskStackBuilder is sent as a Java null. The builder is kept alive until
				// the call returns.
				__args [0] = new JniArgumentValue ((customStack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customStack).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("handlePushMessage.(Landroid/app/TaskStackBuilder;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (customStack);
			}
		}

		/// <summary>
		///  Closes all Intercom UI, including the conversations list, conversations, and help center.
		/// </summary>
		[global::Android.Runtime.Register ("hideIntercom", "()V", "")]
		public unsafe void HideIntercom ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("hideIntercom.()V", this, null);
		}

		/// <summary>
		///  This method initializes the Intercom Android SDK. It must be called in the onCreate() method of your custom
		///  Application class, which must be specified in AndroidManifest.xml as follows:
		///  <c>
		///  &lt;application
		///  android:allowBackup="true"
		///  android:icon="@mipmap/ic_launcher"
		///  android:label="@string/app_name"
		///  android:theme="@style/AppTheme"
		///  android:name=".CustomApplication"&gt;...
		///  </c>
		/// </summary>
		[global::Android.Runtime.Register ("initialize", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void Initialize (global::Android.App.Application? application, string? apiKey, string? appId)
		{
			// Both strings are converted before the try block. If the second NewString throws, the
			// first local reference is not freed by the finally block.
			IntPtr native_apiKey = JNIEnv.NewString (apiKey);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The Application is passed by handle, and a null becomes a Java null. The SDK
				// then receives null for the host application.
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (native_apiKey);
				__args [2] = new JniArgumentValue (native_appId);
				// This static entry point calls the Java static method directly.
				// Companion.Initialize reaches the same Java method through an instance of the
				// Kotlin companion object.
				_members.StaticMethods.InvokeVoidMethod ("initialize.(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				// Both string references are freed in every case. The Application is kept alive
				// because only its raw handle was placed into the argument block.
				JNIEnv.DeleteLocalRef (native_apiKey);
				JNIEnv.DeleteLocalRef (native_appId);
				global::System.GC.KeepAlive (application);
			}
		}

		/// <summary>
		/// Overload without metadata. It sends only the event name.
		/// </summary>
		[global::Android.Runtime.Register ("logEvent", "(Ljava/lang/String;)V", "")]
		public unsafe void LogEvent (string? name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("logEvent.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// <para>Logs an event about your user. For example, if you are running an enterprise web application, you might log an event every time a specific, important action is performed in your app. </para>
		/// </summary>
		/// <param name="name">the name of the event. The name of the event will be included in a "Custom Actions" report which can be viewed in the Intercom Web application.</param>
		/// <param name="metaData">meta data to associated with the event such as the an order number or specific product type. </param>
		[global::Android.Runtime.Register ("logEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public unsafe void LogEvent (string? name, global::System.Collections.Generic.IDictionary<string?, object?>? metaData)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			// Copies the dictionary into a new Java Map local reference. Values are converted to
			// Java objects during the copy, so types the runtime cannot marshal will fail at this
			// point, before the SDK is called.
			IntPtr native_metaData = global::Android.Runtime.JavaDictionary<string?, object?>.ToLocalJniHandle (metaData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_metaData);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("logEvent.(Ljava/lang/String;Ljava/util/Map;)V", this, __args);
			} finally {
				// Frees both local references, then keeps the managed dictionary reachable until
				// the call has completed.
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_metaData);
				global::System.GC.KeepAlive (metaData);
			}
		}

		/// <summary>
		///  Logs in an identified user. This will replace any unknown user already logged in. If an identified user is
		///  already logged in, it will be logged out and a new identified user set.
		///  
		///  userId is a user provided ID and should not be used to store personally identifiable or sensitive data. This
		///  method is asynchronous and returns a IntercomStatusCallback.
		/// </summary>
		/// <param name="userRegistration">the user's registration details</param>
		/// <param name="intercomStatusCallback">a IntercomStatusCallback</param>
		[global::Android.Runtime.Register ("loginIdentifiedUser", "(Lio/intercom/android/sdk/identity/Registration;Lio/intercom/android/sdk/IntercomStatusCallback;)V", "")]
		public unsafe void LoginIdentifiedUser (global::Intercom.Binding.Android.Identity.Registration? userRegistration, global::Intercom.Binding.Android.IIntercomStatusCallback? intercomStatusCallback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each argument is passed as its own peer's handle, or as a Java null. Both peers
				// are kept alive in the finally block, because the status callback may be invoked
				// later from Java while the Java side holds its own reference.
				__args [0] = new JniArgumentValue ((userRegistration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userRegistration).Handle);
				__args [1] = new JniArgumentValue ((intercomStatusCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intercomStatusCallback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("loginIdentifiedUser.(Lio/intercom/android/sdk/identity/Registration;Lio/intercom/android/sdk/IntercomStatusCallback;)V", this, __args);
			} finally {
				// Keeps these objects reachable only for the length of this call. Any later
				// asynchronous callback relies on the Java side's own reference to the callback
				// object.
				global::System.GC.KeepAlive (userRegistration);
				global::System.GC.KeepAlive (intercomStatusCallback);
			}
		}

		/// <summary>
		///  Logs in an unidentified user with a pseudonymous user ID. This will replace any unknown user already logged
		///  in and will ensure that their conversation history persists.
		///  
		///  Asynchronous method that returns an IntercomStatusCallback.
		/// </summary>
		[global::Android.Runtime.Register ("loginUnidentifiedUser", "(Lio/intercom/android/sdk/IntercomStatusCallback;)V", "")]
		public unsafe void LoginUnidentifiedUser (global::Intercom.Binding.Android.IIntercomStatusCallback? intercomStatusCallback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is passed through as a Java null. Whether the SDK accepts a
				// missing callback is decided on the Java side.
				__args [0] = new JniArgumentValue ((intercomStatusCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intercomStatusCallback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("loginUnidentifiedUser.(Lio/intercom/android/sdk/IntercomStatusCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (intercomStatusCallback);
			}
		}

		/// <summary>
		///  Logs out the current user. This should always be done on the main thread.
		/// </summary>
		[global::Android.Runtime.Register ("logout", "()V", "")]
		public unsafe void Logout ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("logout.()V", this, null);
		}

		/// <summary>
		/// Overload with no arguments. It presents the SDK's default space.
		/// </summary>
		[global::Android.Runtime.Register ("present", "()V", "")]
		public unsafe void Present ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("present.()V", this, null);
		}

		/// <summary>
		/// Presents a particular space. A null space is sent as a Java null.
		/// </summary>
		[global::Android.Runtime.Register ("present", "(Lio/intercom/android/sdk/IntercomSpace;)V", "")]
		public unsafe void Present (global::Intercom.Binding.Android.IntercomSpace? space)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((space == null) ? IntPtr.Zero : ((global::Java.Lang.Object) space).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("present.(Lio/intercom/android/sdk/IntercomSpace;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (space);
			}
		}

		/// <summary>
		///  Add a content presentation
		/// </summary>
		/// <param name="content">contains details of SURVEY, ARTICLE, SPACE or MESSAGES to the presentation</param>
		[global::Android.Runtime.Register ("presentContent", "(Lio/intercom/android/sdk/IntercomContent;)V", "")]
		public unsafe void PresentContent (global::Intercom.Binding.Android.IntercomContent? content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The content object is passed by handle and kept alive only until the call
				// returns.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("presentContent.(Lio/intercom/android/sdk/IntercomContent;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		///  Intercom's initialization is asynchronous. This method defers initialisation until some time in the future. The
		///  Intercom SDK will ignore calls to any methods except, {@link Intercom#initializeWithResultBroadcast} until
		///  {@link Intercom#unregisterForLateInitialisation(Application)} is called. 
		///  Please see {@link Intercom#unregisterForLateInitialisation(Application)}for further details, including a code example.
		///  
		///  This is a no-op if immediate initialisation is enabled for this {@link Application}
		/// </summary>
		[global::Android.Runtime.Register ("registerForLaterInitialisation", "(Landroid/app/Application;)V", "")]
		public static unsafe void RegisterForLaterInitialisation (global::Android.App.Application? application)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				// Static call, with the Application kept alive for the duration. It must run
				// before the SDK starts on its own for the deferral to have any effect.
				_members.StaticMethods.InvokeVoidMethod ("registerForLaterInitialisation.(Landroid/app/Application;)V", __args);
			} finally {
				global::System.GC.KeepAlive (application);
			}
		}

		/// <summary>
		///  Registers a user with a User Registration object.
		///  
		///  userId is a user provided ID and should not be used to store personally identifiable or sensitive data.
		///  Before you can use this call your workspace needs to be configured to use identity verification, and you need
		///  to retrieve a user hash via our backend.
		/// </summary>
		[global::Android.Runtime.Register ("registerIdentifiedUser", "(Lio/intercom/android/sdk/identity/Registration;)V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe void RegisterIdentifiedUser (global::Intercom.Binding.Android.Identity.Registration? userRegistration)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((userRegistration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userRegistration).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("registerIdentifiedUser.(Lio/intercom/android/sdk/identity/Registration;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (userRegistration);
			}
		}

		/// <summary>
		///  Registers the user as an unidentified user. This method only registers a lead or user the first time it is
		///  called. Subsequently calling this method has no effect on any user or lead attributes. This method must be
		///  called after #setUserHash if set.
		/// </summary>
		[global::Android.Runtime.Register ("registerUnidentifiedUser", "()V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe void RegisterUnidentifiedUser ()
		{
			// No arguments are passed, so there is nothing to free or keep alive.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("registerUnidentifiedUser.()V", this, null);
		}

		/// <summary>
		///  Remove a unread count listener that was registered using {@link Intercom#addUnreadConversationCountListener(UnreadConversationCountListener)}
		/// </summary>
		[global::Android.Runtime.Register ("removeUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "")]
		public unsafe void RemoveUnreadConversationCountListener (global::Intercom.Binding.Android.IUnreadConversationCountListener? listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Must be given the same listener object that was added, because Java matches the
				// listener by its handle.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("removeUnreadConversationCountListener.(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		///  Resets the SDK's internal state, logging out the current user and disabling push notifications.
		///  
		///  This is intended for situations where you know the user has notified you they no longer need to use the SDK
		///  until you prompt them to re-login. If you have user signout you should use #logout instead.
		/// </summary>
		[global::Android.Runtime.Register ("reset", "()V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe void Reset ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("reset.()V", this, null);
		}

		/// <summary>
		///  Set the bottom padding of the Intercom in-app messages and launcher. This should be done if you have any
		///  persistent bottom navigation/toolbar.
		/// </summary>
		/// <param name="bottomPadding">an integer of the bottom padding in pixels</param>
		[global::Android.Runtime.Register ("setBottomPadding", "(I)V", "")]
		public unsafe void SetBottomPadding (int bottomPadding)
		{
			// This call has no try or finally, because an int argument holds no JNI reference that
			// would need freeing or keeping alive. The value is sent unchanged, in pixels, with no
			// conversion from density-independent units.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (bottomPadding);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBottomPadding.(I)V", this, __args);
		}

		/// <summary>
		///  Make the Intercom in-app messages visible or invisible.
		/// </summary>
		/// <param name="visibility">may be Visibility.GONE (will not show in app messages) or Visibility.VISIBLE (will show in app messages - the default)</param>
		[global::Android.Runtime.Register ("setInAppMessageVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "")]
		public unsafe void SetInAppMessageVisibility (global::Intercom.Binding.Android.Intercom.Visibility? visibility)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Pass either Visibility.Gone or Visibility.Visible. A null is sent as a Java
				// null, and how that is treated is decided by the SDK.
				__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visibility).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setInAppMessageVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (visibility);
			}
		}

		/// <summary>
		///  Make the Intercom launcher visible or invisible.
		/// </summary>
		/// <param name="visibility">may be Visibility.GONE (will not show launcher) or Visibility.VISIBLE (will show launcher - the default)</param>
		[global::Android.Runtime.Register ("setLauncherVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "")]
		public unsafe void SetLauncherVisibility (global::Intercom.Binding.Android.Intercom.Visibility? visibility)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The same conventions as SetInAppMessageVisibility apply, here controlling the
				// launcher.
				__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visibility).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLauncherVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (visibility);
			}
		}

		/// <summary>
		///  Sets the log level for the Intercom SDK logger. The Intercom SDK is by default silent - it logs nothing.
		///  This method must be called before the <code>initialize</code> method is called.
		///  
		///  <ul>
		///  <li>LogLevel.VERBOSE - Log all the comments, errors, warnings, info and debug messages (includes such as message counts and network requests)</li>
		///  <li>LogLevel.DEBUG - Log most things, including the bad, ugly, the good, and the ok</li>
		///  <li>LogLevel.INFO - Log info, warn, errors and wtf only.</li>
		///  <li>LogLevel.WARN - Log warn, errors and wtf only</li>
		///  <li>LogLevel.ERROR - Log errors and wtf only</li>
		///  <li>LogLevel.ASSERT - Log wtf one</li>
		///  <li>LogLevel.DISABLED - Disable logs entirely</li>
		///  </ul>
		/// </summary>
		/// <param name="logLevel">a value from Intercom.LogLevel</param>
		[global::Android.Runtime.Register ("setLogLevel", "(I)V", "")]
		public static unsafe void SetLogLevel (int logLevel)
		{
			// logLevel is an unchecked int. The expected values are the LogLevel constants, from
			// Verbose = 2 to Disabled = 8. Any other number is passed through to Java unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (logLevel);
			_members.StaticMethods.InvokeVoidMethod ("setLogLevel.(I)V", __args);
		}

		/// <summary>
		/// <para>Set a user hash that validates a logged in user.</para>
		///  <para><b>WARNING: This is not an optional step. This must be called before registerIdentifiedUser to ensure
		///  the user is validated.</b></para>
		///  <para>This hash must be calculated using the HMAC algorithm <code>(sha256 with Mac.getInstance("HmacSHA256"))</code>, which uses a combination of the user_id or email and your App's API key to generate a unique value. You can get more details on configuring Identity Verification <a href="https://developers.intercom.com/installing-intercom/android/enabling-identity-verification/">here</a>.</para>
		/// </summary>
		[global::Android.Runtime.Register ("setUserHash", "(Ljava/lang/String;)V", "")]
		public unsafe void SetUserHash (string? userHash)
		{
			// The hash string is freed in the finally block like every other string argument. Its
			// content is not checked here.
			IntPtr native_userHash = JNIEnv.NewString (userHash);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userHash);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserHash.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userHash);
			}
		}

		/// <summary>
		///  This must be called after Intercom.registerForLaterInitialisation in order for the SDK to be initialised.
		///  
		///  <code>
		///  // In MyApplication.onCreate
		///  Intercom.registerForLaterInitialisation(this)
		///  
		///  // At some point later..
		///  Intercom.unregisterForLateInitialization(this)
		///  
		///  // Only once this has been called it is valid to call methods on the SDK such as..
		///  Intercom.registerUnidentifiedUser()
		///  </code>
		/// </summary>
		[global::Android.Runtime.Register ("unregisterForLateInitialisation", "(Landroid/app/Application;)V", "")]
		public static unsafe void UnregisterForLateInitialisation (global::Android.App.Application? application)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				// The second step of deferred start-up, paired with
				// RegisterForLaterInitialisation. It must be passed the same Application that was
				// registered.
				_members.StaticMethods.InvokeVoidMethod ("unregisterForLateInitialisation.(Landroid/app/Application;)V", __args);
			} finally {
				global::System.GC.KeepAlive (application);
			}
		}

		/// <summary>
		///  Updates attributes on the logged in user or lead.
		/// </summary>
		/// <param name="userAttributes">the attributes to update</param>
		[global::Android.Runtime.Register ("updateUser", "(Lio/intercom/android/sdk/UserAttributes;)V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe void UpdateUser (global::Intercom.Binding.Android.UserAttributes? userAttributes)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Deprecated overload with no status callback. The attributes object is kept alive
				// only for the duration of the call.
				__args [0] = new JniArgumentValue ((userAttributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userAttributes).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("updateUser.(Lio/intercom/android/sdk/UserAttributes;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (userAttributes);
			}
		}

		/// <summary>
		///  Updates attributes on the logged in user or lead.
		/// </summary>
		/// <param name="userAttributes">the attributes to update on the user</param>
		/// <param name="intercomStatusCallback">a callback to know if the request was successful or not</param>
		[global::Android.Runtime.Register ("updateUser", "(Lio/intercom/android/sdk/UserAttributes;Lio/intercom/android/sdk/IntercomStatusCallback;)V", "")]
		public unsafe void UpdateUser (global::Intercom.Binding.Android.UserAttributes? userAttributes, global::Intercom.Binding.Android.IIntercomStatusCallback? intercomStatusCallback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both peers are passed by handle, and nulls become Java nulls.
				__args [0] = new JniArgumentValue ((userAttributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userAttributes).Handle);
				__args [1] = new JniArgumentValue ((intercomStatusCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intercomStatusCallback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("updateUser.(Lio/intercom/android/sdk/UserAttributes;Lio/intercom/android/sdk/IntercomStatusCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (userAttributes);
				global::System.GC.KeepAlive (intercomStatusCallback);
			}
		}

		/// <summary>
		/// Binds the Kotlin companion object of the Java Intercom class. Its methods are instance
		/// calls on that companion, which forward to the same operations as the static methods
		/// above.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom$Companion", typeof (Companion));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Intercom.Companion']/constructor[@name='Intercom.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle here means the object is being created from the Java side, and
				// its peer handle has already been attached. In that case a second Java instance
				// must not be built.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed as a Java null. The Kotlin DefaultConstructorMarker
					// parameter is only a disambiguator, and its value is not read.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Creating the instance takes three steps that must stay in this order.
					// StartCreateInstance allocates the Java object, SetHandle binds it to this
					// managed object, and only then does FinishCreateInstance run the Java
					// constructor. Running the constructor before the handle is bound would leave
					// Java callbacks without a managed peer.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			///  Returns the default client to be used to launch Intercom experiences in the user experience (UX) from the
			///  current application context.
			/// </summary>
			[global::Android.Runtime.Register ("client", "()Lio/intercom/android/sdk/Intercom;", "")]
			public unsafe global::Intercom.Binding.Android.Intercom? Client ()
			{
				const string __id = "client.()Lio/intercom/android/sdk/Intercom;";
				// Calls the Java client method nonvirtually on the companion instance. The result
				// is transferred, and a null from Java stays null despite the null-forgiving
				// operator.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			/// <summary>
			///  This method initializes the Intercom Android SDK. It must be called in the onCreate() method of your custom
			///  Application class, which must be specified in AndroidManifest.xml as follows:
			///  <c>
			///  &lt;application
			///  android:allowBackup="true"
			///  android:icon="@mipmap/ic_launcher"
			///  android:label="@string/app_name"
			///  android:theme="@style/AppTheme"
			///  android:name=".CustomApplication"&gt;...
			///  </c>
			/// </summary>
			[global::Android.Runtime.Register ("initialize", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)V", "")]
			public unsafe void Initialize (global::Android.App.Application? application, string? apiKey, string? appId)
			{
				IntPtr native_apiKey = JNIEnv.NewString (apiKey);
				IntPtr native_appId = JNIEnv.NewString (appId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
					__args [1] = new JniArgumentValue (native_apiKey);
					__args [2] = new JniArgumentValue (native_appId);
					// Same argument handling as the static Initialize. The difference is that this
					// call is made on the companion instance, not on the class.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("initialize.(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_apiKey);
					JNIEnv.DeleteLocalRef (native_appId);
					global::System.GC.KeepAlive (application);
				}
			}

			/// <summary>
			///  Intercom's initialization is asynchronous. This method defers initialisation until some time in the future. The
			///  Intercom SDK will ignore calls to any methods except, {@link Intercom#initializeWithResultBroadcast} until
			///  {@link Intercom#unregisterForLateInitialisation(Application)} is called. 
			///  Please see {@link Intercom#unregisterForLateInitialisation(Application)}for further details, including a code example.
			///  
			///  This is a no-op if immediate initialisation is enabled for this {@link Application}
			/// </summary>
			[global::Android.Runtime.Register ("registerForLaterInitialisation", "(Landroid/app/Application;)V", "")]
			public unsafe void RegisterForLaterInitialisation (global::Android.App.Application? application)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
					// A companion instance call that matches the static
					// RegisterForLaterInitialisation.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("registerForLaterInitialisation.(Landroid/app/Application;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (application);
				}
			}

			/// <summary>
			///  Sets the log level for the Intercom SDK logger. The Intercom SDK is by default silent - it logs nothing.
			///  This method must be called before the <code>initialize</code> method is called.
			///  
			///  <ul>
			///  <li>LogLevel.VERBOSE - Log all the comments, errors, warnings, info and debug messages (includes such as message counts and network requests)</li>
			///  <li>LogLevel.DEBUG - Log most things, including the bad, ugly, the good, and the ok</li>
			///  <li>LogLevel.INFO - Log info, warn, errors and wtf only.</li>
			///  <li>LogLevel.WARN - Log warn, errors and wtf only</li>
			///  <li>LogLevel.ERROR - Log errors and wtf only</li>
			///  <li>LogLevel.ASSERT - Log wtf one</li>
			///  <li>LogLevel.DISABLED - Disable logs entirely</li>
			///  </ul>
			/// </summary>
			/// <param name="logLevel">a value from Intercom.LogLevel</param>
			[global::Android.Runtime.Register ("setLogLevel", "(I)V", "")]
			public unsafe void SetLogLevel (int logLevel)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (logLevel);
				// Sends the int to Java unchanged. It is expected to be one of the LogLevel
				// constants.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLogLevel.(I)V", this, __args);
			}

			/// <summary>
			///  This must be called after Intercom.registerForLaterInitialisation in order for the SDK to be initialised.
			///  
			///  <code>
			///  // In MyApplication.onCreate
			///  Intercom.registerForLaterInitialisation(this)
			///  
			///  // At some point later..
			///  Intercom.unregisterForLateInitialization(this)
			///  
			///  // Only once this has been called it is valid to call methods on the SDK such as..
			///  Intercom.registerUnidentifiedUser()
			///  </code>
			/// </summary>
			[global::Android.Runtime.Register ("unregisterForLateInitialisation", "(Landroid/app/Application;)V", "")]
			public unsafe void UnregisterForLateInitialisation (global::Android.App.Application? application)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
					// A companion instance call that matches the static
					// UnregisterForLateInitialisation. The Application is kept alive until the
					// call has returned.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("unregisterForLateInitialisation.(Landroid/app/Application;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (application);
				}
			}

		}

		/// <summary>
		/// Deprecated holder of the log-level constants. Its values must stay equal to those in
		/// ILogLevel and ILogLevel.Companion, because all three mirror the same Java annotation:
		/// Verbose 2, Debug 3, Info 4, Warn 5, Error 6, Assert 7, Disabled 8.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom$LogLevel", DoNotGenerateAcw=true)]
		[global::System.Obsolete ("Use the 'Intercom.Binding.Android.Intercom.ILogLevel' type. This class will be removed in a future release.")]
		public abstract class LogLevel : global::Java.Lang.Object {
			[global::Android.Runtime.Register ("ASSERT")]
			[global::System.Obsolete ("Use 'Intercom.Binding.Android.Intercom.ILogLevel.Assert'. This class will be removed in a future release.")]
			public const int Assert = (int) 7;

			[global::Android.Runtime.Register ("DEBUG")]
			[global::System.Obsolete ("Use 'Intercom.Binding.Android.Intercom.ILogLevel.Debug'. This class will be removed in a future release.")]
			public const int Debug = (int) 3;

			/// <summary>
			/// Disabled is 8, one above Assert, so passing it switches logging off entirely. This
			/// is not a further severity level.
			/// </summary>
			[global::Android.Runtime.Register ("DISABLED")]
			[global::System.Obsolete ("Use 'Intercom.Binding.Android.Intercom.ILogLevel.Disabled'. This class will be removed in a future release.")]
			public const int Disabled = (int) 8;

			[global::Android.Runtime.Register ("ERROR")]
			[global::System.Obsolete ("Use 'Intercom.Binding.Android.Intercom.ILogLevel.Error'. This class will be removed in a future release.")]
			public const int Error = (int) 6;

			[global::Android.Runtime.Register ("INFO")]
			[global::System.Obsolete ("Use 'Intercom.Binding.Android.Intercom.ILogLevel.Info'. This class will be removed in a future release.")]
			public const int Info = (int) 4;

			[global::Android.Runtime.Register ("VERBOSE")]
			[global::System.Obsolete ("Use 'Intercom.Binding.Android.Intercom.ILogLevel.Verbose'. This class will be removed in a future release.")]
			public const int Verbose = (int) 2;

			[global::Android.Runtime.Register ("WARN")]
			[global::System.Obsolete ("Use 'Intercom.Binding.Android.Intercom.ILogLevel.Warn'. This class will be removed in a future release.")]
			public const int Warn = (int) 5;

			/// <summary>
			/// The constructor is internal, so this abstract class cannot be subclassed or created
			/// outside this assembly. It exists only to hold constants.
			/// </summary>
			internal LogLevel ()
			{
			}
		}

		/// <summary>
		/// Binds the Java LogLevel annotation as an interface. A Java instance that comes back is
		/// wrapped by ILogLevelInvoker, as named in the Register attribute.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom$LogLevel", "", "Intercom.Binding.Android.Intercom/ILogLevelInvoker")]
		public interface ILogLevel : global::Java.Lang.Annotation.IAnnotation {

			/// <summary>
			/// Member table for the annotation type. The final true argument marks it as an
			/// interface, so members are looked up as interface members.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom$LogLevel", typeof (ILogLevel), true);

			[global::Android.Runtime.Register ("ASSERT")]
			public const int Assert = (int) 7;

			[global::Android.Runtime.Register ("DEBUG")]
			public const int Debug = (int) 3;

			[global::Android.Runtime.Register ("DISABLED")]
			public const int Disabled = (int) 8;

			[global::Android.Runtime.Register ("ERROR")]
			public const int Error = (int) 6;

			[global::Android.Runtime.Register ("INFO")]
			public const int Info = (int) 4;

			[global::Android.Runtime.Register ("VERBOSE")]
			public const int Verbose = (int) 2;

			[global::Android.Runtime.Register ("WARN")]
			public const int Warn = (int) 5;

			/// <summary>
			/// Kotlin companion of the annotation, repeating the same constants. These values must
			/// be kept identical to the ones in ILogLevel.
			/// </summary>
			[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom$LogLevel$Companion", DoNotGenerateAcw=true)]
			public sealed class Companion : global::Java.Lang.Object {
				[global::Android.Runtime.Register ("ASSERT")]
				public const int Assert = (int) 7;

				[global::Android.Runtime.Register ("DEBUG")]
				public const int Debug = (int) 3;

				[global::Android.Runtime.Register ("DISABLED")]
				public const int Disabled = (int) 8;

				[global::Android.Runtime.Register ("ERROR")]
				public const int Error = (int) 6;

				[global::Android.Runtime.Register ("INFO")]
				public const int Info = (int) 4;

				[global::Android.Runtime.Register ("VERBOSE")]
				public const int Verbose = (int) 2;

				[global::Android.Runtime.Register ("WARN")]
				public const int Warn = (int) 5;

				internal new static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members metadata has been preserved for trimming")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members metadata has been preserved for trimming")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom$LogLevel$Companion", typeof (Companion));
			}

		}

		/// <summary>
		/// Managed proxy for Java objects that implement LogLevel. It calls into Java through its
		/// own cached class reference and method IDs, not through the shared member table.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom$LogLevel", DoNotGenerateAcw=true)]
		internal class ILogLevelInvoker : global::Java.Lang.Object, ILogLevel {

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom$LogLevel", typeof (ILogLevelInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// A per-instance global reference to the Java object's runtime class. It is owned by
			/// this wrapper and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The threshold class is the object's runtime class and not the declared
				// interface, so inherited methods resolve against the actual implementation.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			/// <summary>
			/// Wraps a handle as ILogLevel. transfer decides whether the wrapper takes ownership of
			/// the incoming reference.
			/// </summary>
			public static new global::Intercom.Binding.Android.Intercom.ILogLevel? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom.ILogLevel> (handle, transfer);
			}

			/// <summary>
			/// Rejects any handle whose Java object is not an instance of the LogLevel type,
			/// throwing InvalidCastException with the actual Java class name. A null handle is
			/// passed straight to IsInstanceOf, so what happens on zero depends on that check.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.Intercom.LogLevel"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference taken in the constructor. class_ref is reset to
			/// zero so that a second Dispose does not delete the same global reference twice. This
			/// happens before base.Dispose, while the instance is still in a usable state.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Wraps a Java object as an ILogLevel. Validate runs before the base constructor
			/// stores the handle, so a handle of the wrong Java type is rejected before any peer
			/// exists. The constructor then takes a global reference to the object's runtime class
			/// so that the method lookups below can resolve against that class for as long as this
			/// wrapper lives.
			/// </summary>
			public ILogLevelInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which only lasts for the current
				// native frame. It is promoted to a global reference and then freed at once, so
				// class_ref stays valid across later calls and threads without leaking a local
				// slot.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Paired fields: the static delegate is shared by all instances for calls from Java,
			/// and the per-instance method ID is used for calls into Java.
			/// </summary>
			static Delegate? cb_annotationType;
			IntPtr id_annotationType;

			static Delegate GetAnnotationTypeHandler ()
			{
				// The marshalling delegate is created on first use and kept in a static field.
				// Keeping it alive stops the garbage collector from reclaiming a delegate that
				// native code may still call. The null check is not locked, so two threads racing
				// here can each build a delegate, and one of them simply replaces the other.
				if (cb_annotationType == null)
					cb_annotationType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
				return cb_annotationType;
			}

			/// <summary>
			/// Entry point for calls coming from Java into a managed implementation. It looks up
			/// the existing managed peer without taking ownership of the incoming reference
			/// (DoNotTransfer), because Java still owns it. The returned Class is converted into a
			/// fresh local reference for the Java caller.
			/// </summary>
			static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom.ILogLevel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AnnotationType ());
			}

			public global::Java.Lang.Class AnnotationType ()
			{
				// Method IDs are looked up once per wrapper and cached in the field, so only the
				// first call pays for GetMethodID. The lookup uses class_ref, the object's own
				// runtime class, rather than the LogLevel type, so an implementing class's
				// override is found.
				if (id_annotationType == IntPtr.Zero)
					id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
				// CallObjectMethod returns a local reference. TransferLocalRef hands it to the
				// Class wrapper, which becomes responsible for freeing it, so it must not be
				// deleted here as well.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef)!;
			}

			static Delegate? cb_equals_Ljava_lang_Object_;
			IntPtr id_equals_Ljava_lang_Object_;

			static Delegate GetEquals_Ljava_lang_Object_Handler ()
			{
				if (cb_equals_Ljava_lang_Object_ == null)
					cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
				return cb_equals_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java-to-managed bridge for equals. Both the receiver and the argument are wrapped
			/// with DoNotTransfer, because the references belong to the calling Java frame. A null
			/// native_obj turns into a null obj.
			/// </summary>
			static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
			{
				global::Intercom.Binding.Android.Intercom.ILogLevel __this = global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom.ILogLevel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
				return __this.Equals (obj);
			}

			public unsafe bool Equals (global::Java.Lang.Object? obj)
			{
				if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
					id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
				// This call builds its argument with the older JValue and JNIEnv API rather than
				// JniArgumentValue. JValue takes the peer's handle, and a null obj becomes a Java
				// null.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (obj);
				return JNIEnv.CallBooleanMethod (Handle, id_equals_Ljava_lang_Object_, __args);
			}

			static Delegate? cb_hashCode;
			IntPtr id_hashCode;

			static Delegate GetGetHashCodeHandler ()
			{
				if (cb_hashCode == null)
					cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
				return cb_hashCode;
			}

			/// <summary>
			/// Java-to-managed bridge for hashCode. It delegates to the managed peer's GetHashCode,
			/// which for the invoker calls back into Java's hashCode.
			/// </summary>
			static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom.ILogLevel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetHashCode ();
			}

			/// <summary>
			/// Declared without override, so this hides object.GetHashCode instead of replacing it.
			/// Which method runs depends on the static type of the reference used to call it.
			/// </summary>
			public int GetHashCode ()
			{
				if (id_hashCode == IntPtr.Zero)
					id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_hashCode);
			}

			static Delegate? cb_toString;
			IntPtr id_toString;

			static Delegate GetToStringHandler ()
			{
				if (cb_toString == null)
					cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
				return cb_toString;
			}

			static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
			{
				// NewString creates a local reference that the Java caller receives as the return
				// value. It is deliberately not deleted here.
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom.ILogLevel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ToString ());
			}

			/// <summary>
			/// Like GetHashCode, this hides object.ToString rather than overriding it. The result
			/// is converted with TransferLocalRef, so the local reference for the returned string
			/// is freed during the conversion.
			/// </summary>
			public string ToString ()
			{
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef)!;
			}

		}

		/// <summary>
		/// Binds the Java Visibility enum. Each constant is fetched from Java when it is read, and
		/// is not cached on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom$Visibility", DoNotGenerateAcw=true)]
		public sealed class Visibility : global::Java.Lang.Enum {

			[global::Android.Runtime.Register ("GONE")]
			public static global::Intercom.Binding.Android.Intercom.Visibility Gone {
				get {
					// Same lookup as Intercom.Gone. Each read goes through JNI, so callers that
					// use the value in a loop may want to keep it in a variable.
					return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom.Visibility> (_members.StaticFields.GetObjectValue ("GONE.Lio/intercom/android/sdk/Intercom$Visibility;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VISIBLE")]
			public static global::Intercom.Binding.Android.Intercom.Visibility Visible {
				get {
					return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom.Visibility> (_members.StaticFields.GetObjectValue ("VISIBLE.Lio/intercom/android/sdk/Intercom$Visibility;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Enum wrappers are only created from existing Java references, because the
			/// constructor is internal.
			/// </summary>
			internal Visibility (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom$Visibility", typeof (Visibility));

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Intercom.Visibility']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/Intercom$Visibility;", "")]
			public static unsafe global::Intercom.Binding.Android.Intercom.Visibility? ValueOf (string? value)
			{
				// Converts a name such as "GONE" to the Java enum constant. A name with no
				// matching constant makes the Java valueOf throw, and that exception surfaces from
				// the JNI call. The finally block still frees the string's local reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/Intercom$Visibility;", __args);
					return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Intercom.Visibility> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Intercom.Visibility']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lio/intercom/android/sdk/Intercom$Visibility;", "")]
			public static unsafe global::Intercom.Binding.Android.Intercom.Visibility?[]? Values ()
			{
				const string __id = "values.()[Lio/intercom/android/sdk/Intercom$Visibility;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a managed array of wrappers, and
				// TransferLocalRef frees the Java array's local reference afterwards. The array is
				// a new copy on each call.
				return (global::Intercom.Binding.Android.Intercom.Visibility?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Intercom.Binding.Android.Intercom.Visibility));
			}

		}

		/// <summary>
		/// Binds a nested Java class that has no members exposed here. Only its peer plumbing is
		/// present.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members metadata has been preserved for trimming")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom$WhenMappings", typeof (WhenMappings));
		}
	}
}
