/*
 * Two abstract bases over MvvmCross MvxMessage: one stores an optional untyped parameter, the
 * other a typed one, and both fix Parameter at construction.
 */
using MvvmCross.Plugin.Messenger;

#pragma warning disable 1591

namespace MelriFen.Core.Messages
{
    public abstract class BaseMessage : MvxMessage
    {
        protected BaseMessage(object sender, object parameter = null) : base(sender)
        {
            Parameter = parameter;
        }

        public object Parameter { get; }
    }

    /// <summary>
    /// The generic variant lets subscribers read Parameter without a cast.
    /// </summary>
    public abstract class BaseMessage<T> : MvxMessage
    {
        protected BaseMessage(object sender, T parameter) : base(sender)
        {
            Parameter = parameter;
        }

        public T Parameter { get; }
    }
}
