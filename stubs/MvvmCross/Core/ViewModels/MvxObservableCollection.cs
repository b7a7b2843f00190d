// Stand-in for MvvmCross (package MvvmCross): an observable collection that notifies on the main thread.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using MvvmCross.Base;

namespace MvvmCross.ViewModels
{
    public class MvxObservableCollection<T> : ObservableCollection<T>
    {
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            MvxMainThreadAsyncDispatcher.Current.RequestMainThreadAction(() => base.OnCollectionChanged(e));
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            MvxMainThreadAsyncDispatcher.Current.RequestMainThreadAction(() => base.OnPropertyChanged(e));
        }
    }
}
