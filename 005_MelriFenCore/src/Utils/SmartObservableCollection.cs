/*
 * Extends ObservableCollection with a bulk replace that swaps every item at once and raises a
 * single reset notification instead of one event per item.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace MelriFen.Core.Utils
{
    public class SmartObservableCollection<T> : ObservableCollection<T>
    {
        public SmartObservableCollection() : base() { }
        public SmartObservableCollection(IEnumerable<T> collection) : base(collection) { }
        public SmartObservableCollection(List<T> list) : base(list) { }

        public void ResetWithRange(IEnumerable<T> range)
        {
            // Writing to Items skips the per-item events, so replacing 50 items raises one Reset
            // rather than a Reset plus 50 Add events. An empty range still clears the collection
            // and notifies.
            Items.Clear();

            foreach (var item in range)
            {
                Items.Add(item);
            }

            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }
    }
}
