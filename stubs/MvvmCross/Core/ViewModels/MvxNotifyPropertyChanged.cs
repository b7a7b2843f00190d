// Stand-in for MvvmCross (package MvvmCross): property change notification raised on the main thread.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Base;

namespace MvvmCross.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs the action through the host's main-thread dispatcher (inline when there is none).
        /// </summary>
        protected void InvokeOnMainThread(Action action, bool maskExceptions = true)
        {
            MvxMainThreadAsyncDispatcher.Current.RequestMainThreadAction(action, maskExceptions);
        }

        public Task RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            return RaisePropertyChanged(PropertyName(property));
        }

        public Task RaisePropertyChanged([CallerMemberName] string whichProperty = "")
        {
            return Raise(new PropertyChangedEventArgs(whichProperty));
        }

        /// <summary>
        /// An empty property name tells listeners that every property may have changed.
        /// </summary>
        public Task RaiseAllPropertiesChanged()
        {
            return Raise(new PropertyChangedEventArgs(string.Empty));
        }

        private Task Raise(PropertyChangedEventArgs changedArgs)
        {
            return MvxMainThreadAsyncDispatcher.Current.ExecuteOnMainThreadAsync(
                () => PropertyChanged?.Invoke(this, changedArgs));
        }

        /// <summary>
        /// Stores the value and raises the change; returns false, raising nothing, when the value
        /// is equal to the stored one.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// As above, and runs afterChange once the new value is stored and raised.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, Action afterChange, [CallerMemberName] string propertyName = null)
        {
            if (!SetProperty(ref storage, value, propertyName))
                return false;

            afterChange?.Invoke();
            return true;
        }

        private static string PropertyName<T>(Expression<Func<T>> property)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            if (body is MemberExpression member)
                return member.Member.Name;
            throw new ArgumentException("The expression must name a property", nameof(property));
        }
    }
}
