/*
 * Binds an event-bus library to .NET. Two Java annotations become empty .NET attributes. The
 * ThreadEnforcer contract is bound twice: once as an interface carrying the ANY and MAIN instances
 * and the enforce method, and once as an abstract class that repeats those two instances and is
 * marked obsolete in favour of the interface. Each static getter reads the Java static field
 * through JNI on every access and wraps the returned local reference. It does not cache the
 * result.
 */
using System;
using Android.Runtime;
using Com.Squareup.Otto;

namespace Com.Squareup.Otto {
	/// <summary>
	/// Carries no data; the Annotation name ties it to the Java annotation of that name.
	/// </summary>
	[Annotation ("com.squareup.otto.Produce")]
	public class ProduceAttribute : global::System.Attribute {
		public ProduceAttribute ()
		{
		}
	}

	[Annotation ("com.squareup.otto.Subscribe")]
	public class SubscribeAttribute : global::System.Attribute {
		public SubscribeAttribute ()
		{
		}
	}

	[Register ("com/squareup/otto/ThreadEnforcer", "", "Com.Squareup.Otto.IThreadEnforcerInvoker")]
	public interface IThreadEnforcer : IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Private static table inside the interface, used only by the static field getters below.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/squareup/otto/ThreadEnforcer", typeof (IThreadEnforcer), true);

		[Register ("ANY")]
		public static global::Com.Squareup.Otto.IThreadEnforcer Any {
			get {
				const string __id = "ANY.Lcom/squareup/otto/ThreadEnforcer;";
				// The id is the field name plus its JNI type. TransferLocalRef hands the local
				// reference to the returned wrapper, so the caller does not delete it.
				return Java.Lang.Object.GetObject<global::Com.Squareup.Otto.IThreadEnforcer>(_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("MAIN")]
		public static global::Com.Squareup.Otto.IThreadEnforcer Main {
			get {
				const string __id = "MAIN.Lcom/squareup/otto/ThreadEnforcer;";
				return Java.Lang.Object.GetObject<global::Com.Squareup.Otto.IThreadEnforcer>(_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The connector names the invoker type that supplies the handler. The runtime uses that
		/// handler to route Java calls of enforce(Bus) into a managed implementation.
		/// </summary>
		[Register ("enforce", "(Lcom/squareup/otto/Bus;)V", "GetEnforce_Lcom_squareup_otto_Bus_Handler:Com.Squareup.Otto.IThreadEnforcerInvoker, Intercom.Bindings.Android")]
		void Enforce (global::Com.Squareup.Otto.Bus p0);

	}

	[global::Android.Runtime.Register ("com/squareup/otto/ThreadEnforcer", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Squareup.Otto.IThreadEnforcer' type. This class will be removed in a future release.")]
	public abstract class ThreadEnforcer : global::Java.Lang.Object {

		/// <summary>
		/// Internal, so code outside this assembly cannot subclass it.
		/// </summary>
		internal ThreadEnforcer ()
		{
		}

		[global::System.Obsolete ("Use 'Com.Squareup.Otto.IThreadEnforcer.Any'. This class will be removed in a future release.")]
		[Register ("ANY")]
		public static global::Com.Squareup.Otto.IThreadEnforcer Any {
			get {
				const string __id = "ANY.Lcom/squareup/otto/ThreadEnforcer;";
				return Java.Lang.Object.GetObject<Com.Squareup.Otto.IThreadEnforcer> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Obsolete ("Use 'Com.Squareup.Otto.IThreadEnforcer.Main'. This class will be removed in a future release.")]
		[Register ("MAIN")]
		public static global::Com.Squareup.Otto.IThreadEnforcer Main {
			get {
				const string __id = "MAIN.Lcom/squareup/otto/ThreadEnforcer;";
				return Java.Lang.Object.GetObject<Com.Squareup.Otto.IThreadEnforcer> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A table separate from the interface's, bound to the same Java class name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/squareup/otto/ThreadEnforcer", typeof (ThreadEnforcer));
	}
}
