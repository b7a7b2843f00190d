// Stand-in for MvvmCross (package MvvmCross): command contracts.
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
        void RaiseCanExecuteChanged();

        void Execute();

        bool CanExecute();
    }

    public interface IMvxCommand<T> : IMvxCommand
    {
        void Execute(T parameter);

        bool CanExecute(T parameter);
    }

    public interface IMvxAsyncCommand : IMvxCommand
    {
        /// <summary>
        /// True while an execution has not finished.
        /// </summary>
        bool IsRunning { get; }

        /// <summary>
        /// Unlike Execute, the returned task carries the execution's exception.
        /// </summary>
        Task ExecuteAsync(object parameter = null);

        /// <summary>
        /// Cancels the token handed to the running executions.
        /// </summary>
        void Cancel();
    }

    public interface IMvxAsyncCommand<T> : IMvxCommand<T>
    {
        bool IsRunning { get; }

        Task ExecuteAsync(T parameter);

        void Cancel();
    }
}
