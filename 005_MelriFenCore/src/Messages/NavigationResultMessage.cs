/*
 * Two message shapes for a result tagged with a NameFor string: the generic one types its
 * Parameter, and the other stores an optional object. Receivers can filter on NameFor.
 */
namespace MelriFen.Core.Messages
{
    public class NavigationResultMessage<T> : BaseMessage<T>
    {
        public NavigationResultMessage(object sender, string nameFor,T parameter) : base(sender, parameter)
        {
            NameFor = nameFor;
        }

        public string NameFor { get; set; }
    }

    public class NavigationResultMessage : BaseMessage
    {
        public NavigationResultMessage(object sender, string nameFor, object parameter = null) : base(sender, parameter)
        {
            NameFor = nameFor;
        }

        public string NameFor { get; set; }
    }
}
