/*
 * Extends MvvmCross MvxAsyncCommand<T> with an observable IsCommandRunning flag, raised through
 * INotifyPropertyChanged so bindings can react while an execution is in flight. The flag is
 * flipped around the base execution in ExecuteAsyncImpl.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Commands;

namespace MelriFen.Core.Mvvm
{
    public class AsyncCommand<T> : MvxAsyncCommand<T>, INotifyPropertyChanged
    {
        private bool _isCommandRunning;
    
        public AsyncCommand(Func<T, Task> execute)
            : base( execute)
        {
        }
        
        /// <summary>
        /// canExecute defaults to null and concurrent executions are off unless requested; both
        /// pass unchanged to the base command.
        /// </summary>
        public AsyncCommand(
            Func<T, CancellationToken, Task> execute,
            Func<T, bool>? canExecute = null,
            bool allowConcurrentExecutions = false)
            : base(execute, canExecute, allowConcurrentExecutions)
        {
        }
        
        public event PropertyChangedEventHandler? PropertyChanged;

        public bool IsCommandRunning
        { 
            get => _isCommandRunning; 
            // Raises PropertyChanged on every assignment, even when the value is the same;
            // CallerMemberName supplies IsCommandRunning as the property name.
            set
            {
                _isCommandRunning = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The flag is set before awaiting and cleared after, also when the awaited execution
        /// throws.
        /// </summary>
        protected override async Task ExecuteAsyncImpl(object? parameter)
        {
            IsCommandRunning = true;
            try
            {
                await base.ExecuteAsyncImpl(parameter);
            }
            finally
            {
                IsCommandRunning = false;
            }
        }

        /// <summary>
        /// propertyName defaults to the calling member's name; with no subscribers, the
        /// null-conditional call does nothing.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
