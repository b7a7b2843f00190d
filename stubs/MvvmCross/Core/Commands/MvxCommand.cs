// Stand-in for MvvmCross (package MvvmCross): synchronous commands.
using System;
using MvvmCross.Base;
using MvvmCross.Binding;

namespace MvvmCross.Commands
{
    /// <summary>
    /// CanExecuteChanged is raised on the main thread.
    /// </summary>
    public abstract class MvxCommandBase
    {
        /// <summary>
        /// A plain event holds its handlers strongly in this stub, whereas MvvmCross's default
        /// command helper keeps CanExecuteChanged handlers as weak references.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged()
        {
            MvxMainThreadAsyncDispatcher.Current.RequestMainThreadAction(
                () => CanExecuteChanged?.Invoke(this, EventArgs.Empty));
        }

        /// <summary>
        /// A command parameter that is not a T is converted where it can be, else taken as T's
        /// default.
        /// </summary>
        internal static T Cast<T>(object parameter)
        {
            if (parameter is T typed)
                return typed;
            return (T)MvxValueConversion.MakeSafe(parameter, typeof(T));
        }
    }

    public class MvxCommand : MvxCommandBase, IMvxCommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => _canExecute?.Invoke() ?? true;

        public bool CanExecute() => CanExecute(null);

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute();
        }

        public void Execute() => Execute(null);
    }

    public class MvxCommand<T> : MvxCommandBase, IMvxCommand<T>
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => _canExecute?.Invoke(Cast<T>(parameter)) ?? true;

        public bool CanExecute() => CanExecute(null);

        public bool CanExecute(T parameter) => _canExecute?.Invoke(parameter) ?? true;

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute(Cast<T>(parameter));
        }

        public void Execute() => Execute(null);

        public void Execute(T parameter)
        {
            if (CanExecute(parameter))
                _execute(parameter);
        }
    }
}
