/*
 * ObservableCollection that can add, replace or remove many items while raising a single Reset
 * notification instead of one event per item.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using System;
using System.ComponentModel;

namespace VALLAREN.BL.Core
{

    [Serializable]
    public class ObservableCollectionFast<T> : ObservableCollection<T>
    {
        public ObservableCollectionFast()
        {
        }

        public ObservableCollectionFast(IEnumerable<T> collection) : base(collection)
        {
        }

        public ObservableCollectionFast(List<T> list) : base(list)
        {
        }

        /// <summary>
        /// Writes straight into Items, which raises no events, then announces Count, the indexer
        /// and one Reset; an empty range still raises all three. Adding 100 items therefore fires
        /// one CollectionChanged instead of 100.
        /// </summary>
        public void AddRange(IEnumerable<T> range)
        {
            foreach (var item in range)
            {
                this.Items.Add(item);
            }
            
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void Reset(IEnumerable<T> range)
        {
            this.Items.Clear();
            AddRange(range);
        }
        
        public void RemoveAll(Predicate<T> predicate)
        {
            CheckReentrancy();

            // The matches are copied with ToList first, so Items is not modified while it is being
            // enumerated.
            this.Items.Where(x => predicate(x)).ToList().ForEach(item => this.Items.Remove(item));
            
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

    }
}
