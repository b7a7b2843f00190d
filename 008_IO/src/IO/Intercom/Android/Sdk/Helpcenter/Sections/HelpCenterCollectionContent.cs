/*
 * Wraps a Java object that holds one collection's content: an id, a title, a summary, lists of
 * articles, sections and authors, and an article count. Every member forwards to the Java object
 * over JNI through the static `_members` table. Each call turns managed arguments into JNI local
 * references, invokes the Java constructor or method by its name and signature, and converts the
 * result back to a .NET string, int, list wrapper or object. All local references made from
 * arguments are deleted in `finally` blocks. The nested `Companion` type carries only the peer
 * plumbing needed to wrap its own Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Sections {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']"
	[Register ("io/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent", DoNotGenerateAcw=true)]
	public sealed class HelpCenterCollectionContent : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/constructor[@name='HelpCenterCollectionContent' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.List&lt;io.intercom.android.sdk.helpcenter.sections.HelpCenterArticle&gt;'] and parameter[5][@type='java.util.List&lt;io.intercom.android.sdk.helpcenter.sections.HelpCenterSection&gt;'] and parameter[6][@type='int'] and parameter[7][@type='java.util.List&lt;io.intercom.android.sdk.helpcenter.sections.Author&gt;']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;ILjava/util/List;)V", "")]
		public unsafe HelpCenterCollectionContent (string collectionId, string title, string summary, global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle> helpCenterArticles, global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection> helpCenterSections, int articlesCount, global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.Author> authors)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given a zero handle. If a Java peer is already attached
			// when it returns, a second Java object must not be created and bound, so construction
			// stops here.
			if (Handle != IntPtr.Zero)
				return;


			// Each reference-typed argument becomes a JNI local reference before any Java call is
			// made. Strings become Java strings and lists become Java lists. These handles must
			// stay valid until the constructor call finishes, and the `finally` block below
			// releases them.
			global::System.IntPtr native_collectionId = global::Android.Runtime.JNIEnv.NewString (collectionId);
			global::System.IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
			global::System.IntPtr native_summary = global::Android.Runtime.JNIEnv.NewString (summary);
			global::System.IntPtr native_helpCenterArticles = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.ToLocalJniHandle (helpCenterArticles);
			global::System.IntPtr native_helpCenterSections = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection>.ToLocalJniHandle (helpCenterSections);
			global::System.IntPtr native_authors = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.Author>.ToLocalJniHandle (authors);
			try {
				// The seven slots must follow the order and kinds in the JNI signature: three
				// strings, two lists, an int, then a list. A swapped slot would hand the Java
				// constructor a value of the wrong type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_collectionId);
				__args [1] = new JniArgumentValue (native_title);
				__args [2] = new JniArgumentValue (native_summary);
				__args [3] = new JniArgumentValue (native_helpCenterArticles);
				__args [4] = new JniArgumentValue (native_helpCenterSections);
				// `articlesCount` goes by value as a JNI int, so it has no local reference and
				// nothing to delete later.
				__args [5] = new JniArgumentValue (articlesCount);
				__args [6] = new JniArgumentValue (native_authors);
				// Creating the instance takes two steps. `StartCreateInstance` allocates the Java
				// object, and `SetHandle` binds it to this managed peer with `TransferLocalRef`,
				// so the peer takes over that local reference. Only then does
				// `FinishCreateInstance` run the Java constructor with the arguments, so the Java
				// object is already tied to this peer while its constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;ILjava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;ILjava/util/List;)V", this, __args);
			} finally {
				// The `finally` block runs whether construction succeeds or throws. Skipping these
				// deletes would leave local references in the thread's limited JNI local reference
				// table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collectionId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_summary);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_helpCenterArticles);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_helpCenterSections);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authors);
				// These lists are kept reachable until after the Java call and the deletes above.
				// This stops the managed list objects from being collected while their JNI handles
				// are still in use.
				global::System.GC.KeepAlive (helpCenterArticles);
				global::System.GC.KeepAlive (helpCenterSections);
				global::System.GC.KeepAlive (authors);
			}
		}

		/// <summary>
		/// Reads the count from the Java object on every access, with no managed cache. The call is
		/// nonvirtual, so the Java method of exactly this class runs.
		/// </summary>
		public unsafe int ArticlesCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getArticlesCount' and count(parameter)=0]"
			[Register ("getArticlesCount", "()I", "")]
			get {
				// Each `__id` is the Java method name joined by a dot to its JNI signature.
				// `_members` uses it to find the Java method to invoke.
				const string __id = "getArticlesCount.()I";
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Each read makes a fresh JNI call and returns a new list wrapper over the list the Java
		/// getter gives back.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.Author> Authors {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getAuthors' and count(parameter)=0]"
			[Register ("getAuthors", "()Ljava/util/List;", "")]
			get {
				const string __id = "getAuthors.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// `TransferLocalRef` hands the returned local reference to the wrapper, so this
				// getter does not delete it itself.
				return global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.Author>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the Java string converted to a .NET string. `TransferLocalRef` lets `GetString`
		/// release the local reference after copying.
		/// </summary>
		public unsafe string CollectionId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getCollectionId' and count(parameter)=0]"
			[Register ("getCollectionId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCollectionId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as `Authors`: one nonvirtual Java call per read, wrapped as a typed list
		/// over the returned Java list.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle> HelpCenterArticles {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getHelpCenterArticles' and count(parameter)=0]"
			[Register ("getHelpCenterArticles", "()Ljava/util/List;", "")]
			get {
				const string __id = "getHelpCenterArticles.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern for sections: a new JNI call and a new list wrapper on every access.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection> HelpCenterSections {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getHelpCenterSections' and count(parameter)=0]"
			[Register ("getHelpCenterSections", "()Ljava/util/List;", "")]
			get {
				const string __id = "getHelpCenterSections.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same string path as `CollectionId`: a nonvirtual call, a conversion to a .NET string,
		/// and a release of the local reference.
		/// </summary>
		public unsafe string Summary {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getSummary' and count(parameter)=0]"
			[Register ("getSummary", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSummary.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same string path as `Summary`, reading the Java getter for the title.
		/// </summary>
		public unsafe string Title {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getTitle' and count(parameter)=0]"
			[Register ("getTitle", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string Component1 ()
		{
			// Forwards to the Java `component1` method and converts its string result. It keeps no
			// managed state of its own.
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2 ()
		{
			// Forwards to the Java `component2` method and returns its string result as a .NET
			// string.
			const string __id = "component2.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string Component3 ()
		{
			// Forwards to the Java `component3` method and returns its string result as a .NET
			// string.
			const string __id = "component3.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle> Component4 ()
		{
			// Forwards to the Java `component4` method and wraps the returned Java list as a typed
			// list of articles.
			const string __id = "component4.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection> Component5 ()
		{
			// Forwards to the Java `component5` method and wraps the returned Java list as a typed
			// list of sections.
			const string __id = "component5.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component6' and count(parameter)=0]"
		[Register ("component6", "()I", "")]
		public unsafe int Component6 ()
		{
			// Forwards to the Java `component6` method and returns its int directly, with no
			// reference to release.
			const string __id = "component6.()I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component7' and count(parameter)=0]"
		[Register ("component7", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.Author> Component7 ()
		{
			// Forwards to the Java `component7` method and wraps the returned Java list as a typed
			// list of authors.
			const string __id = "component7.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.Author>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='copy' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.List&lt;io.intercom.android.sdk.helpcenter.sections.HelpCenterArticle&gt;'] and parameter[5][@type='java.util.List&lt;io.intercom.android.sdk.helpcenter.sections.HelpCenterSection&gt;'] and parameter[6][@type='int'] and parameter[7][@type='java.util.List&lt;io.intercom.android.sdk.helpcenter.sections.Author&gt;']]"
		[Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;ILjava/util/List;)Lio/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent;", "")]
		public unsafe global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterCollectionContent Copy (string collectionId, string title, string summary, global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle> helpCenterArticles, global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection> helpCenterSections, int articlesCount, global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.Author> authors)
		{
			// The signature string lists the seven parameters in constructor order. Its return
			// type is this class, so the Java `copy` result comes back as an object reference.
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;ILjava/util/List;)Lio/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent;";
			// Arguments are converted exactly as in the constructor. The same local-reference
			// cleanup and keep-alive rules apply in the `finally` block below.
			IntPtr native_collectionId = global::Android.Runtime.JNIEnv.NewString (collectionId);
			IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
			IntPtr native_summary = global::Android.Runtime.JNIEnv.NewString (summary);
			IntPtr native_helpCenterArticles = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.ToLocalJniHandle (helpCenterArticles);
			IntPtr native_helpCenterSections = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection>.ToLocalJniHandle (helpCenterSections);
			IntPtr native_authors = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.Author>.ToLocalJniHandle (authors);
			try {
				// The slot order must match the signature in `__id`, just as in the constructor's
				// argument array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_collectionId);
				__args [1] = new JniArgumentValue (native_title);
				__args [2] = new JniArgumentValue (native_summary);
				__args [3] = new JniArgumentValue (native_helpCenterArticles);
				__args [4] = new JniArgumentValue (native_helpCenterSections);
				__args [5] = new JniArgumentValue (articlesCount);
				__args [6] = new JniArgumentValue (native_authors);
				// Unlike the constructor, this invokes a method on the existing Java object and
				// does not change this peer's handle.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// `GetObject` turns the returned reference into a managed instance of this class
				// and takes ownership of the local reference. The result is a separate object, not
				// this one.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterCollectionContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// These local references are released even if the Java `copy` call throws, as in
				// the constructor.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collectionId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_summary);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_helpCenterArticles);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_helpCenterSections);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authors);
				// The managed lists stay reachable until their JNI handles are no longer used by
				// the call above.
				global::System.GC.KeepAlive (helpCenterArticles);
				global::System.GC.KeepAlive (helpCenterSections);
				global::System.GC.KeepAlive (authors);
			}
		}

		/// <summary>
		/// A single static member table shared by every instance. It holds the Java class name and
		/// resolves every constructor and method call made above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent", typeof (HelpCenterCollectionContent));

		/// <summary>
		/// Exposes the JNI class handle from the member table. `new` hides the base member of the
		/// same name.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java object class this type's member table, so calls made through the
		/// base use this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this managed type to the base class, which compares it against the runtime type
		/// of the instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The JNI class handle paired with `ThresholdType`, read from the same member table as
		/// `class_ref`.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object. `transfer` says
		/// how the handle's ownership is handled, for example when `Copy` receives a
		/// `TransferLocalRef` result.
		/// </summary>
		internal HelpCenterCollectionContent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent.Companion']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// The nested type has its own member table, keyed to the Java class name with
			/// `$Companion`. It is separate from the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent$Companion", typeof (Companion));

			/// <summary>
			/// JNI class handle of the nested Java class, hiding the base member of the same name.
			/// </summary>
			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies the nested type's own member table to the base class, so its calls target
			/// the nested Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The class handle the base uses for this nested type, taken from the nested table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type reported to the base for the nested class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor of `Companion`. It wraps an existing Java reference; no code
			/// here creates a new Java object of this type.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
