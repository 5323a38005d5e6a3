/*
 * Observable collection with two bulk operations. Set empties the list and adds each item, raising
 * a Reset followed by one Add notification per item. Actualizar raises a Reset without changing
 * anything, so bound views re-read every item.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace ComplementosInterfaz
    {
    public class ListaObservable<TValue> : ObservableCollection<TValue>
        {
        public void Set(IEnumerable<TValue> collection)
            {
            Clear();
            foreach (TValue p in collection)
                {
                Add(p);
                }
            }

        public void Actualizar()
            {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
    }
