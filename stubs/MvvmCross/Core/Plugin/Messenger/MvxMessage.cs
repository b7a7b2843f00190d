// Stand-in for MvvmCross.Plugin.Messenger (package MvvmCross.Plugin.Messenger).
namespace MvvmCross.Plugin.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            // This stub stores a null sender, while MvvmCross throws ArgumentNullException for
            // one.
            Sender = sender;
        }

        public object Sender { get; }
    }
}
