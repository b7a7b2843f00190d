/*
 * Wraps a Java object that holds four strings, letting .NET code create one, read its fields back
 * and make altered copies. Every member works through the shared static _members table, which
 * binds this type to its Java class and caches method IDs by their "name.signature" key. Creating
 * an instance turns the .NET strings into JNI local references and passes them to the Java
 * constructor. The wrapper then takes ownership of the new object, and the temporary string
 * references are freed. Getters and copy call Java methods nonvirtually and convert the returned
 * references back into .NET strings or wrapper objects.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']"
	[Register ("io/intercom/android/sdk/helpcenter/api/HelpCenterArticleSearchResult", DoNotGenerateAcw=true)]
	public sealed class HelpCenterArticleSearchResult : Java.Lang.Object {

		/// <summary>
		/// One table per class, shared by all instances, that resolves the Java class by its JNI
		/// name and caches the constructor and method IDs that the members below look up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/api/HelpCenterArticleSearchResult", typeof (HelpCenterArticleSearchResult));

		/// <summary>
		/// Handle to the Java class itself, taken from the shared peer table rather than from any
		/// instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override unsafe JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding covers, so calls resolve against this class and not a subclass.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed. The
		/// transfer argument decides whether the wrapper takes over the given reference.
		/// </summary>
		internal HelpCenterArticleSearchResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']/constructor[@name='HelpCenterArticleSearchResult' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe HelpCenterArticleSearchResult (string? articleId, string? title, string? summary, string? matchingSnippet)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached to this wrapper, so building
			// a second Java object here would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a JNI local reference that must be freed by hand. The finally
			// block below does this even if construction throws.
			IntPtr native_articleId = JNIEnv.NewString (articleId);
			IntPtr native_title = JNIEnv.NewString (title);
			IntPtr native_summary = JNIEnv.NewString (summary);
			IntPtr native_matchingSnippet = JNIEnv.NewString (matchingSnippet);
			// The argument array lives on the stack, so it is only valid for the duration of this
			// call. The order must match the four parameters in the JNI signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_articleId);
			__args [1] = new JniArgumentValue (native_title);
			__args [2] = new JniArgumentValue (native_summary);
			__args [3] = new JniArgumentValue (native_matchingSnippet);

			try {
				// StartCreateInstance allocates the Java object for the runtime type, and
				// SetHandle makes this wrapper its owner, turning the local reference into one the
				// wrapper manages. The handle must be set before FinishCreateInstance runs the
				// Java constructor, so that the managed peer can be found during construction.
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Only the temporary string references are released here. The Java object keeps
				// its own references to the strings, so freeing them does not affect the stored
				// values.
				JNIEnv.DeleteLocalRef (native_articleId);
				JNIEnv.DeleteLocalRef (native_title);
				JNIEnv.DeleteLocalRef (native_summary);
				JNIEnv.DeleteLocalRef (native_matchingSnippet);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']/method[@name='getArticleId' and count(parameter)=0]"
		public unsafe string? ArticleId {
			[Register ("getArticleId", "()Ljava/lang/String;", "")] get {
				const string __id = "getArticleId.()Ljava/lang/String;";
				// Calls the Java getter directly without virtual dispatch, which fits because the
				// class is sealed. GetString copies the result into a .NET string and, through
				// TransferLocalRef, frees the returned local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']/method[@name='getMatchingSnippet' and count(parameter)=0]"
		public unsafe string? MatchingSnippet {
			[Register ("getMatchingSnippet", "()Ljava/lang/String;", "")] get {
				const string __id = "getMatchingSnippet.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']/method[@name='getSummary' and count(parameter)=0]"
		public unsafe string? Summary {
			[Register ("getSummary", "()Ljava/lang/String;", "")] get {
				const string __id = "getSummary.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']/method[@name='getTitle' and count(parameter)=0]"
		public unsafe string? Title {
			[Register ("getTitle", "()Ljava/lang/String;", "")] get {
				const string __id = "getTitle.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// Returns a string from the Java object the same way as the property getters, using
			// its own method ID cached under the "component1" key.
			const string __id = "component1.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			const string __id = "component2.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string? Component3 ()
		{
			const string __id = "component3.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string? Component4 ()
		{
			const string __id = "component4.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']/method[@name='copy' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/sdk/helpcenter/api/HelpCenterArticleSearchResult;", "")]
		public unsafe global::IO.Intercom.Android.Sdk.Helpcenter.Api.HelpCenterArticleSearchResult? Copy (string? articleId, string? title, string? summary, string? matchingSnippet)
		{
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/sdk/helpcenter/api/HelpCenterArticleSearchResult;";
			// Copy builds its arguments in the same order as the constructor, but runs a Java
			// method on this instance instead of creating the object directly.
			IntPtr native_articleId = JNIEnv.NewString (articleId);
			IntPtr native_title = JNIEnv.NewString (title);
			IntPtr native_summary = JNIEnv.NewString (summary);
			IntPtr native_matchingSnippet = JNIEnv.NewString (matchingSnippet);
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_articleId);
			__args [1] = new JniArgumentValue (native_title);
			__args [2] = new JniArgumentValue (native_summary);
			__args [3] = new JniArgumentValue (native_matchingSnippet);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java object and hands its local reference to the wrapper. A
				// Java null result gives a null wrapper, which the nullable return type allows.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.HelpCenterArticleSearchResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument strings after the call returns or throws. The returned object
				// is not affected.
				JNIEnv.DeleteLocalRef (native_articleId);
				JNIEnv.DeleteLocalRef (native_title);
				JNIEnv.DeleteLocalRef (native_summary);
				JNIEnv.DeleteLocalRef (native_matchingSnippet);
			}
		}

	}
}
