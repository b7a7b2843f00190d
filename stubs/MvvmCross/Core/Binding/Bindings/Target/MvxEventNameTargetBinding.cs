// Stand-in for MvvmCross (package MvvmCross): binds a target's event to a command.
using System;
using System.Reflection;
using System.Windows.Input;

namespace MvvmCross.Binding.Bindings.Target
{
    /// <summary>
    /// The bound value is an ICommand; when the event fires, the command runs (with a null
    /// parameter) if it can execute.
    /// </summary>
    public class MvxEventNameTargetBinding : MvxTargetBinding
    {
        private readonly EventInfo _event;
        private readonly Delegate _handler;
        private ICommand _command;

        public MvxEventNameTargetBinding(object target, string eventName) : base(target)
        {
            _event = MvxPropertyFinder.FindEvent(target.GetType(), eventName)
                     ?? throw new ArgumentException($"{target.GetType().Name} has no event {eventName}");
            _handler = MvxEventHandlers.Create(_event, OnEvent);
            _event.AddEventHandler(target, _handler);
        }

        public override Type TargetValueType => typeof(ICommand);

        public override void SetValue(object value)
        {
            _command = value as ICommand;
        }

        private void OnEvent()
        {
            var command = _command;
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
                _event.RemoveEventHandler(Target, _handler);
            base.Dispose(isDisposing);
        }
    }

    internal static class MvxEventHandlers
    {
        /// <summary>
        /// A handler of the event's own delegate type that ignores the arguments and calls
        /// action.
        /// </summary>
        public static Delegate Create(EventInfo eventInfo, Action action)
        {
            var invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
            var parameters = Array.ConvertAll(invoke.GetParameters(),
                p => System.Linq.Expressions.Expression.Parameter(p.ParameterType, p.Name));
            var body = System.Linq.Expressions.Expression.Invoke(System.Linq.Expressions.Expression.Constant(action));
            return System.Linq.Expressions.Expression.Lambda(eventInfo.EventHandlerType, body, parameters).Compile();
        }
    }
}
