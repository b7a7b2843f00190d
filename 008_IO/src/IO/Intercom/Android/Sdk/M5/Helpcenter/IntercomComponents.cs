/*
 * Maps existing Java classes from the help-center and conversation UI packages onto sealed managed
 * peer types, so the Xamarin.Android runtime can recognise and wrap instances of them. Every class
 * follows one pattern: a static XAPeerMembers, built from a JNI class name and the managed type,
 * feeds all of the class's other members. From that table, class_ref and ThresholdClass hand out
 * the Java class handle, JniPeerMembers hands out the table itself, and ThresholdType hands out
 * its managed type. No state crosses classes, because each keeps its own _members. The only
 * constructor takes an existing JNI handle plus an ownership mode, so instances come from wrapping
 * objects that already exist on the Java side.
 */
namespace IO.Intercom.Android.Sdk.M5.Helpcenter {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.helpcenter']/class[@name='HelpCenterSectionListScreenKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/helpcenter/HelpCenterSectionListScreenKt", DoNotGenerateAcw=true)]
	public sealed partial class HelpCenterSectionListScreenKt : global::Java.Lang.Object {
		
		/// <summary>
		/// Returns the JNI handle of the Java class registered for this type by going through
		/// _members, which resolves that class from the name given to it at the bottom of the
		/// class. The new modifier hides an inherited static of the same name, so code inside this
		/// class reaches this Java class and not the base one. AggressiveInlining asks the JIT to
		/// inline the getter, since the getter is only a chain of property reads.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				// The chain runs from the member table to its JniPeerType, then to that type's
				// PeerReference and then to the raw Handle; the reference stays owned by the type
				// object inside _members, so callers use it without freeing it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the member table it uses to look up and invoke Java fields and methods
		/// on this class; every instance returns the one static _members rather than owning a
		/// table, and the two attributes only hide it from debugger views and code completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		/// <summary>
		/// The binding runtime compares an instance's managed type with ThresholdType and, when
		/// they differ, calls Java methods non-virtually against the class handle returned here;
		/// when they match it dispatches virtually. This is the same handle class_ref returns,
		/// because both read the same JniPeerType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the managed type stored in _members, which is
		/// typeof(HelpCenterSectionListScreenKt); because the class is sealed, an instance's
		/// runtime type always equals this value, so the comparison described above always matches
		/// for it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Activation constructor the runtime calls when it needs a managed wrapper for a Java
		/// object it already holds. javaReference is the raw JNI handle and transfer says who owns
		/// it: with TransferLocalRef, for example, the base class keeps its own reference and
		/// releases the local one it was given. As the only constructor and internal, it gives code
		/// outside this assembly no way to create a new Java instance.
		/// </summary>
		internal HelpCenterSectionListScreenKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Single member table for the type, pairing the JNI class name with the managed type;
		/// every property above reads from it. The name must name the same Java class as the
		/// Register attribute, or member lookups would target a different class than the one the
		/// type is registered against. Being static readonly, it is initialised before it is first
		/// read, even though it is declared last.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/helpcenter/HelpCenterSectionListScreenKt", typeof (HelpCenterSectionListScreenKt));
	}
}

namespace IO.Intercom.Android.Sdk.M5.Helpcenter.Components {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.helpcenter.components']/class[@name='ArticleCountComponentKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/helpcenter/components/ArticleCountComponentKt", DoNotGenerateAcw=true)]
	public sealed partial class ArticleCountComponentKt : global::Java.Lang.Object {
		
		/// <summary>
		/// Handle for the ArticleCountComponentKt Java class, read through this class's own
		/// _members. Being internal, it is reachable only from code in this assembly, and being
		/// nint, it is 32 or 64 bits wide depending on the process.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table for ArticleCountComponentKt; the property has no setter, so what it returns
		/// is fixed once the static field is initialised.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java handle; since the class is sealed and this constructor is
		/// internal, code outside the assembly can neither subclass nor construct
		/// ArticleCountComponentKt.
		/// </summary>
		internal ArticleCountComponentKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Register sets DoNotGenerateAcw, so the build emits no Java class for this type; the Java
		/// class named here has to exist in the packaged app for lookups through this table to
		/// succeed.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/helpcenter/components/ArticleCountComponentKt", typeof (ArticleCountComponentKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.helpcenter.components']/class[@name='ArticleResultRowComponentKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/helpcenter/components/ArticleResultRowComponentKt", DoNotGenerateAcw=true)]
	public sealed partial class ArticleResultRowComponentKt : global::Java.Lang.Object {
		
		/// <summary>
		/// Each binding class here declares its own class_ref with new, so code in
		/// ArticleResultRowComponentKt gets its own Java class handle and never that of a sibling
		/// class or the base.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		/// <summary>
		/// For ArticleResultRowComponentKt, which is sealed, the managed type of any instance
		/// equals ThresholdType, so calls take the virtual path and this handle is not needed for
		/// non-virtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		internal ArticleResultRowComponentKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The class name uses slashes, the internal JNI form of the dotted Java name
		/// io.intercom.android.sdk.m5.helpcenter.components.ArticleResultRowComponentKt.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/helpcenter/components/ArticleResultRowComponentKt", typeof (ArticleResultRowComponentKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.helpcenter.components']/class[@name='ArticleRowComponentKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/helpcenter/components/ArticleRowComponentKt", DoNotGenerateAcw=true)]
	public sealed partial class ArticleRowComponentKt : global::Java.Lang.Object {
		
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared by all ArticleRowComponentKt wrappers; each instance returns the same static
		/// table, so nothing here grows with the number of wrapped objects.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The value surfacing here is the typeof passed when _members is built; if that typeof
		/// named another class, ThresholdType would differ from GetType() and calls would move to
		/// the non-virtual path.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// With JniHandleOwnership.DoNotTransfer the caller keeps its reference and the wrapper
		/// makes its own, so the same javaReference stays valid for the caller after this
		/// constructor returns.
		/// </summary>
		internal ArticleRowComponentKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/helpcenter/components/ArticleRowComponentKt", typeof (ArticleRowComponentKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.helpcenter.components']/class[@name='BrowseAllHelpTopicsComponentKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/helpcenter/components/BrowseAllHelpTopicsComponentKt", DoNotGenerateAcw=true)]
	public sealed partial class BrowseAllHelpTopicsComponentKt : global::Java.Lang.Object {
		
		/// <summary>
		/// Returns the same handle as ThresholdClass below; both come from the one JniPeerType in
		/// _members, so for BrowseAllHelpTopicsComponentKt the two cannot diverge.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Read-only mirror of _members.ManagedPeerType; it reports
			// typeof(BrowseAllHelpTopicsComponentKt) as long as the field below is built with that
			// type.
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		internal BrowseAllHelpTopicsComponentKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// This JNI name shares the helpcenter/components package path with the other component
		/// classes in this namespace; only its final segment sets its member table apart.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/helpcenter/components/BrowseAllHelpTopicsComponentKt", typeof (BrowseAllHelpTopicsComponentKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.helpcenter.components']/class[@name='CollectionRowComponentKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/helpcenter/components/CollectionRowComponentKt", DoNotGenerateAcw=true)]
	public sealed partial class CollectionRowComponentKt : global::Java.Lang.Object {
		
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger's variable view and marked Advanced for editors, this getter
		/// serves the runtime as plumbing and is not meant as an API for CollectionRowComponentKt
		/// callers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// The base constructor does all the handle bookkeeping; the body stays empty because
		/// CollectionRowComponentKt keeps no managed state of its own.
		/// </summary>
		internal CollectionRowComponentKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Table for CollectionRowComponentKt; like every _members here, it is private, so only
		/// this class's own getters expose it.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/helpcenter/components/CollectionRowComponentKt", typeof (CollectionRowComponentKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.helpcenter.components']/class[@name='CollectionSummaryComponentKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/helpcenter/components/CollectionSummaryComponentKt", DoNotGenerateAcw=true)]
	public sealed partial class CollectionSummaryComponentKt : global::Java.Lang.Object {
		
		/// <summary>
		/// Internal static handle to the CollectionSummaryComponentKt Java class; other code in
		/// this assembly can reach it without an instance.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		/// <summary>
		/// Non-virtual calls for CollectionSummaryComponentKt would be made against this class
		/// handle, but the sealed class never leaves the virtual path.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		internal CollectionSummaryComponentKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Pairs the JNI name of CollectionSummaryComponentKt with its managed type; both class_ref
		/// and ThresholdClass resolve through this one entry.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/helpcenter/components/CollectionSummaryComponentKt", typeof (CollectionSummaryComponentKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.helpcenter.components']/class[@name='HelpCenterTopBarKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/helpcenter/components/HelpCenterTopBarKt", DoNotGenerateAcw=true)]
	public sealed partial class HelpCenterTopBarKt : global::Java.Lang.Object {
		
		/// <summary>
		/// Handle lookup for HelpCenterTopBarKt; the getter only reads state and holds no lock, and
		/// it never changes after _members is set.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// For HelpCenterTopBarKt this is the type the runtime matches an instance against when
		/// picking the dispatch path.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used only to wrap a HelpCenterTopBarKt object that Java already created; there is no
		/// constructor that would allocate a fresh Java object.
		/// </summary>
		internal HelpCenterTopBarKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// HelpCenterTopBarKt's entry; its name sits in the same components package as the article
		/// and collection classes above.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/helpcenter/components/HelpCenterTopBarKt", typeof (HelpCenterTopBarKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.helpcenter.components']/class[@name='SectionTitleComponentKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/helpcenter/components/SectionTitleComponentKt", DoNotGenerateAcw=true)]
	public sealed partial class SectionTitleComponentKt : global::Java.Lang.Object {
		
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-type table for SectionTitleComponentKt, exposed through the JniPeerMembers override
		/// that the runtime reads when invoking Java members on it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Same activation pattern as the classes above; the transfer argument decides whether the
		/// SectionTitleComponentKt wrapper takes over the given reference.
		/// </summary>
		internal SectionTitleComponentKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Table for SectionTitleComponentKt; changing either argument changes both the Java class
		/// reached and the type reported as ThresholdType.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/helpcenter/components/SectionTitleComponentKt", typeof (SectionTitleComponentKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.helpcenter.components']/class[@name='TeamPresenceComponentKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/helpcenter/components/TeamPresenceComponentKt", DoNotGenerateAcw=true)]
	public sealed partial class TeamPresenceComponentKt : global::Java.Lang.Object {
		
		/// <summary>
		/// Returns TeamPresenceComponentKt's class handle, the last of the helpcenter/components
		/// classes in this namespace.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdType for TeamPresenceComponentKt, equal to the managed type of any instance
		/// because the class is sealed.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		internal TeamPresenceComponentKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Member table for TeamPresenceComponentKt; as with the others, the string and the typeof
		/// must describe the same class.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/helpcenter/components/TeamPresenceComponentKt", typeof (TeamPresenceComponentKt));
	}
}

namespace IO.Intercom.Android.Sdk.M5.Conversation.UI {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.conversation.ui']/class[@name='ConversationContentKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/conversation/ui/ConversationContentKt", DoNotGenerateAcw=true)]
	public sealed partial class ConversationContentKt : global::Java.Lang.Object {
		
		/// <summary>
		/// Handle for ConversationContentKt, whose Java class lives in the conversation/ui package
		/// rather than under helpcenter; the lookup path is the same.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class handle used for non-virtual dispatch on ConversationContentKt, identical to
		/// the one class_ref returns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Creates the managed wrapper around an existing ConversationContentKt reference;
		/// ownership follows the transfer value passed in.
		/// </summary>
		internal ConversationContentKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The managed namespace IO.Intercom.Android.Sdk.M5.Conversation.UI mirrors the Java
		/// package io/intercom/android/sdk/m5/conversation/ui named here, with altered casing.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/conversation/ui/ConversationContentKt", typeof (ConversationContentKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.conversation.ui']/class[@name='ConversationScreenKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/conversation/ui/ConversationScreenKt", DoNotGenerateAcw=true)]
	public sealed partial class ConversationScreenKt : global::Java.Lang.Object {
		
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table for ConversationScreenKt, returned as is; the runtime reads it when it
		/// looks up Java members of this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Reports typeof(ConversationScreenKt), taken from the field below rather than computed
		/// from the instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		internal ConversationScreenKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Registration data for ConversationScreenKt, the second class in the conversation/ui
		/// package.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/conversation/ui/ConversationScreenKt", typeof (ConversationScreenKt));
	}
}

namespace IO.Intercom.Android.Sdk.M5.Conversation.UI.Components {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.conversation.ui.components']/class[@name='ComposerSuggestionLayoutKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/conversation/ui/components/ComposerSuggestionLayoutKt", DoNotGenerateAcw=true)]
	public sealed partial class ComposerSuggestionLayoutKt : global::Java.Lang.Object {
		
		/// <summary>
		/// Handle for ComposerSuggestionLayoutKt in the conversation/ui/components package, again
		/// resolved through this class's own _members.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		/// <summary>
		/// Class handle for ComposerSuggestionLayoutKt, the same value class_ref returns, kept for
		/// the runtime's non-virtual call path.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		internal ComposerSuggestionLayoutKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Table for ComposerSuggestionLayoutKt; a misspelt segment in this string would point
		/// lookups at a class that is not packaged.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/conversation/ui/components/ComposerSuggestionLayoutKt", typeof (ComposerSuggestionLayoutKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.conversation.ui.components']/class[@name='ConversationTopBarKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/conversation/ui/components/ConversationTopBarKt", DoNotGenerateAcw=true)]
	public sealed partial class ConversationTopBarKt : global::Java.Lang.Object {
		
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns ConversationTopBarKt's member table; each wrapper of this class shares it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a ConversationTopBarKt handle that Java already holds; nothing in this body runs
		/// beyond the base constructor.
		/// </summary>
		internal ConversationTopBarKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Entry for ConversationTopBarKt under the conversation/ui/components JNI package.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/conversation/ui/components/ConversationTopBarKt", typeof (ConversationTopBarKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.conversation.ui.components']/class[@name='MessageComposerKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/conversation/ui/components/MessageComposerKt", DoNotGenerateAcw=true)]
	public sealed partial class MessageComposerKt : global::Java.Lang.Object {
		
		/// <summary>
		/// Internal handle to the MessageComposerKt Java class, resolved from the name stored in
		/// _members.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// For MessageComposerKt this returns the managed type held by _members, which always
		/// matches an instance's runtime type because the class is sealed.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		internal MessageComposerKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Member table for MessageComposerKt; the static readonly field keeps one table for the
		/// life of the process.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/conversation/ui/components/MessageComposerKt", typeof (MessageComposerKt));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.m5.conversation.ui.components']/class[@name='MessageListKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/m5/conversation/ui/components/MessageListKt", DoNotGenerateAcw=true)]
	public sealed partial class MessageListKt : global::Java.Lang.Object {
		
		/// <summary>
		/// Class handle for MessageListKt, read the same way as in every class above and owned by
		/// its _members.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdType for MessageListKt; comparing it with GetType() on a wrapper of this sealed
		/// class always gives equality.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Activation constructor for MessageListKt, the only way a managed MessageListKt wrapper
		/// comes into being.
		/// </summary>
		internal MessageListKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Pairs MessageListKt's JNI name with its managed type; both Threshold properties and
		/// class_ref of this class read only this field.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/m5/conversation/ui/components/MessageListKt", typeof (MessageListKt));
	}
}
