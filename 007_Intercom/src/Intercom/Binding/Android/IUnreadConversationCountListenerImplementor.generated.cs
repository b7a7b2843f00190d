/*
 * Carries unread-conversation count updates from Java into a managed event. The Java side calls
 * OnCountUpdate, which wraps the count in UnreadConversationCountEventArgs and raises Handler with
 * the sender stored at construction.
 */
using System;
using Android.Runtime;

namespace Intercom.Binding.Android
{
	/// <summary>
	/// Arguments of Intercom.UnreadConversationCountEvent: the unread count Java reported.
	/// </summary>
	public partial class UnreadConversationCountEventArgs : global::System.EventArgs
	{
		public UnreadConversationCountEventArgs (int p0)
		{
			this.p0 = p0;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Java-side peer behind Intercom.UnreadConversationCountEvent; each count update raises the
	/// handler field with the stored sender.
	/// </summary>
	[global::Android.Runtime.Register ("mono/io/intercom/android/sdk/UnreadConversationCountListenerImplementor")]
	internal sealed class IUnreadConversationCountListenerImplementor : global::Java.Lang.Object, global::Intercom.Binding.Android.IUnreadConversationCountListener
	{
		object sender;

		/// <summary>
		/// StartCreateInstance builds the Java-side object through its no-argument constructor, and
		/// FinishCreateInstance completes it once the managed handle exists.
		/// </summary>
		public IUnreadConversationCountListenerImplementor (object sender)
			: base (((global::System.IntPtr) global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/UnreadConversationCountListenerImplementor", "()V")), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::System.IntPtr) (Handle)), "()V");
			this.sender = sender;
		}

		public EventHandler<UnreadConversationCountEventArgs> Handler;
		public void OnCountUpdate (int p0)
		{
			// Copying Handler to a local first means a handler removed between the check and the
			// call cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new UnreadConversationCountEventArgs (p0));
		}

		/// <summary>
		/// Returns true once every handler has been removed.
		/// </summary>
		internal static bool __IsEmpty (IUnreadConversationCountListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
