/*
 * Wraps the MvvmCross async command so views can bind to whether it is executing: each run sets
 * IsCommandRunning before handing off to the base execution and clears it afterwards, and each
 * change is announced through INotifyPropertyChanged.
 */
using MvvmCross.Commands;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;

namespace MelriFen.Core.Mvvm
{
    public class AsyncCommand : MvxAsyncCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Passes only the delegate to the base; the second constructor exposes the
        /// cancellation-token form, an optional can-execute check and whether runs may overlap.
        /// </summary>
        public AsyncCommand(Func<Task> execute) : base(execute)
        {
        }

        public AsyncCommand(Func<CancellationToken, Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false) : base(execute, canExecute, allowConcurrentExecutions)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private bool _isCommandRunning;
        public bool IsCommandRunning
        {
            get => _isCommandRunning;
            set
            {
                _isCommandRunning = value;
                // Raises PropertyChanged on every assignment, even when the value is unchanged, so
                // bindings see both the true at the start and the false at the end of each run.
                RaisePropertyChanged(nameof(IsCommandRunning));
            }
        }

        /// <summary>
        /// IsCommandRunning is cleared when execution ends, even if it throws. With
        /// concurrent runs allowed, the first run to finish clears the flag while others are still
        /// running.
        /// </summary>
        protected override async Task ExecuteAsyncImpl(object parameter)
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

        void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional call skips raising when nothing is subscribed; handlers run on
            // whichever thread set the property.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
