// Stand-in for MvvmCross (package MvvmCross): asynchronous commands.
using System;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Logging;

namespace MvvmCross.Commands
{
    /// <summary>
    /// Without concurrent executions allowed, the command cannot execute while it runs. Each
    /// batch of overlapping executions shares one cancellation token.
    /// </summary>
    public abstract class MvxAsyncCommandBase : MvxCommandBase
    {
        private readonly object _lock = new object();
        private readonly bool _allowConcurrentExecutions;
        private CancellationTokenSource _cancellation;
        private int _runningExecutions;

        protected MvxAsyncCommandBase(bool allowConcurrentExecutions)
        {
            _allowConcurrentExecutions = allowConcurrentExecutions;
        }

        public bool IsRunning => Volatile.Read(ref _runningExecutions) > 0;

        protected CancellationToken CancelToken
        {
            get
            {
                lock (_lock)
                {
                    return _cancellation?.Token ?? CancellationToken.None;
                }
            }
        }

        public void Cancel()
        {
            lock (_lock)
            {
                _cancellation?.Cancel();
            }
        }

        public bool CanExecute(object parameter) => (_allowConcurrentExecutions || !IsRunning) && CanExecuteImpl(parameter);

        public bool CanExecute() => CanExecute(null);

        /// <summary>
        /// Fire and forget: a fault is logged, a cancellation is ignored.
        /// </summary>
        public void Execute(object parameter)
        {
            ExecuteAsync(parameter, true).ContinueWith(
                t => MvxLog.Error(t.Exception?.GetBaseException(), "Async command failed"),
                TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);
        }

        public void Execute() => Execute(null);

        public Task ExecuteAsync(object parameter = null) => ExecuteAsync(parameter, false);

        protected abstract bool CanExecuteImpl(object parameter);

        protected abstract Task ExecuteAsyncImpl(object parameter);

        private async Task ExecuteAsync(object parameter, bool hideCanceledException)
        {
            if (!CanExecute(parameter))
                return;

            lock (_lock)
            {
                if (_runningExecutions++ == 0)
                    _cancellation = new CancellationTokenSource();
            }
            RaiseCanExecuteChanged();

            try
            {
                await ExecuteAsyncImpl(parameter);
            }
            catch (OperationCanceledException) when (hideCanceledException)
            {
            }
            finally
            {
                lock (_lock)
                {
                    if (--_runningExecutions == 0)
                    {
                        _cancellation.Dispose();
                        _cancellation = null;
                    }
                }
                RaiseCanExecuteChanged();
            }
        }
    }

    public class MvxAsyncCommand : MvxAsyncCommandBase, IMvxAsyncCommand
    {
        private readonly Func<CancellationToken, Task> _execute;
        private readonly Func<bool> _canExecute;

        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
            : this(_ => execute(), canExecute, allowConcurrentExecutions)
        {
        }

        public MvxAsyncCommand(Func<CancellationToken, Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
            : base(allowConcurrentExecutions)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        protected override bool CanExecuteImpl(object parameter) => _canExecute?.Invoke() ?? true;

        protected override Task ExecuteAsyncImpl(object parameter) => _execute(CancelToken);
    }

    public class MvxAsyncCommand<T> : MvxAsyncCommandBase, IMvxAsyncCommand<T>
    {
        private readonly Func<T, CancellationToken, Task> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false)
            : this((p, _) => execute(p), canExecute, allowConcurrentExecutions)
        {
        }

        public MvxAsyncCommand(Func<T, CancellationToken, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false)
            : base(allowConcurrentExecutions)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(T parameter) => CanExecute((object)parameter);

        public void Execute(T parameter) => Execute((object)parameter);

        public Task ExecuteAsync(T parameter) => ExecuteAsync((object)parameter);

        protected override bool CanExecuteImpl(object parameter) => _canExecute?.Invoke(Cast<T>(parameter)) ?? true;

        protected override Task ExecuteAsyncImpl(object parameter) => _execute(Cast<T>(parameter), CancelToken);
    }
}
