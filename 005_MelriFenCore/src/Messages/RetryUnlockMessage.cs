/*
 * Messenger message whose boolean payload, true by default, is passed to the base and also exposed
 * as CanRetryUnlock.
 */
namespace MelriFen.Core.Messages
{
    public class RetryUnlockMessage : BaseMessage<bool>
    {
        public RetryUnlockMessage(object sender, bool parameter = true)
            : base(sender, parameter)
        {
            // The flag is copied here as well, so subscribers can read CanRetryUnlock directly.
            CanRetryUnlock = parameter;
        }

        bool _canRetryUnlock;
        public bool CanRetryUnlock { get => _canRetryUnlock; set => _canRetryUnlock = value; }
    }
}
