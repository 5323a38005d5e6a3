// Esta clase es similar a ObservableDictionary

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading.Tasks;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase
{
    /// <summary>
    /// Wraps a Dictionary and raises CollectionChanged and PropertyChanged for changes made through
    /// Añadir, Borrar, the indexer setter, Limpiar and Set. Reads go straight to the inner
    /// dictionary, and no member takes a lock.
    /// </summary>
    public class DiccionarioObservable<TKey, TValue> : ICollection<KeyValuePair<TKey, TValue>>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// These argument objects carry no item data, so every notification of their kind reuses
        /// them. "Item[]" is the property name data binding uses for indexer changes.
        /// </summary>
        private static class EventArgsCache
        {
            internal static readonly PropertyChangedEventArgs CountPropertyChanged = new PropertyChangedEventArgs("Count");
            internal static readonly PropertyChangedEventArgs IndexerPropertyChanged = new PropertyChangedEventArgs("Item[]");
            internal static readonly NotifyCollectionChangedEventArgs ResetCollectionChanged = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
        }

        protected Dictionary<TKey, TValue> dict = new Dictionary<TKey, TValue>();

        private int _blockReentrancyCount;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only AsociarDiccionario reads this, when it subscribes. Setting it to true later does
        /// not detach a subscription already made.
        /// </summary>
        public bool PausaNotificacionesHijo { private get; set; } = false;

        /// <summary>
        /// Forwards every change of the child, whatever its key and value types, as a Reset on this
        /// dictionary, with no PropertyChanged. The handler is an anonymous lambda that is not kept
        /// anywhere, so it cannot be unsubscribed.
        /// </summary>
        internal void AsociarDiccionario<T1, T2>(DiccionarioObservable<T1, T2> dicHijo)
        {
            if (!PausaNotificacionesHijo)
            {
                dicHijo.CollectionChanged += (sender, e) => { OnCollectionChanged(EventArgsCache.ResetCollectionChanged); };
            }
        }

        /// <summary>
        /// Adopts the caller's instance rather than copying it, so later direct edits to ndict
        /// raise no events. Only a Reset is raised: there is no Count or Item[] notification and no
        /// reentrancy check.
        /// </summary>
        public void Set(Dictionary<TKey, TValue> ndict)
        {
            dict = null;
            dict = ndict;                        /* Notificación de que algo a cambiado en el diccionario */
            OnCollectionChanged(EventArgsCache.ResetCollectionChanged);
        }

        /// <summary>
        /// Afterwards both wrappers share one inner dictionary until either calls Set again. A
        /// change made through one raises events only on that wrapper.
        /// </summary>
        public void Set(DiccionarioObservable<TKey, TValue> ndict)
        {
            dict = null;
            dict = ndict.dict;                   /* Notificación de que algo a cambiado en el diccionario */
            OnCollectionChanged(EventArgsCache.ResetCollectionChanged);
        }

        public bool ExisteId(TKey key) => dict.ContainsKey(key);

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key before any event is raised.
        /// The loop finds the new pair's position in enumeration order to use as the event index.
        /// Only one key matches, so only one iteration writes idx, and Break stops iterations with
        /// higher indices from starting. Events go out as Count, then Item[], then Add.
        /// </summary>
        public void Añadir(TKey key, TValue value)
        {
            CheckReentrancy();
            dict.Add(key, value);

            int idx = -1;
            Parallel.ForEach(dict, (k, estado, i) =>
            {
                if (k.Key.Equals(key))
                {
                    idx = (int)i;
                    estado.Break();
                }
            });

            if (PropertyChanged is not null)
            {
                PropertyChanged(this, EventArgsCache.CountPropertyChanged);
                PropertyChanged(this, EventArgsCache.IndexerPropertyChanged);
            }
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(
              action: NotifyCollectionChangedAction.Add,
              changedItem: new KeyValuePair<TKey, TValue>(key, value), idx));
        }

        /// <summary>
        /// The index is found before Remove, because the key is no longer in the enumeration
        /// afterwards. A missing key returns false with no events and no reentrancy check.
        /// </summary>
        public bool Borrar(TKey key)
        {
            if (dict.TryGetValue(key, out TValue value))
            {
                CheckReentrancy();

                int idx = -1;
                Parallel.ForEach(dict.Keys, (k, estado, i) =>
                {
                    if (k.Equals(key))
                    {
                        idx = (int)i;
                        estado.Break();
                    }
                });

                dict.Remove(key);

                if (PropertyChanged is not null)
                {
                    PropertyChanged(this, EventArgsCache.CountPropertyChanged);
                    PropertyChanged(this, EventArgsCache.IndexerPropertyChanged);
                }
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(
                  action: NotifyCollectionChangedAction.Remove,
                  changedItem: new KeyValuePair<TKey, TValue>(key, value), idx));

                return true;
            }
            else
            {
                return false;
            }
        }

        public bool TryCogerValor(TKey key, out TValue valor)
        {
            return dict.TryGetValue(key, out valor);
        }

        /// <summary>
        /// The getter throws KeyNotFoundException for an absent key. The setter adds or overwrites
        /// but always raises Replace. For a new key, idx stays -1 and the old item is a default
        /// pair, and only Item[] is notified, not Count.
        /// </summary>
        public TValue this[TKey key]
        {
            get => dict[key];
            set
            {
                CheckReentrancy();
                int idx = -1;
                KeyValuePair<TKey, TValue> antiguo = new KeyValuePair<TKey, TValue>();
                Parallel.ForEach(dict, (k, estado, i) =>
                {
                    if (k.Key.Equals(key))
                    {
                        idx = (int)i;
                        antiguo = k;
                        estado.Break();
                    }
                });

                dict[key] = value;
                if (PropertyChanged is not null)
                {
                    PropertyChanged(this, EventArgsCache.IndexerPropertyChanged);
                }
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(
                  action: NotifyCollectionChangedAction.Replace,
                  newItem: new KeyValuePair<TKey, TValue>(key, value),
                  antiguo, idx));
            }
        }

        /// <summary>
        /// Raises Count and Item[] property notifications and a Reset so bound views re-read the
        /// collection.
        /// </summary>
        public void Limpiar()
        {
            CheckReentrancy();
            dict.Clear();
            if (PropertyChanged is not null)
            {
                PropertyChanged(this, EventArgsCache.CountPropertyChanged);
                PropertyChanged(this, EventArgsCache.IndexerPropertyChanged);
            }
            OnCollectionChanged(EventArgsCache.ResetCollectionChanged);
        }

        //
        // Resumen:
        //     Raises the CollectionChanged event with the provided arguments.
        //
        // Parámetros:
        //   e:
        //     Arguments of the event being raised.
        private void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Copying the delegate first means handlers added or removed during the call do not
            // affect this dispatch. The counter is lowered in finally, so a handler that throws
            // does not leave changes blocked.
            NotifyCollectionChangedEventHandler collectionChanged = CollectionChanged;
            if (collectionChanged != null)
            {
                _blockReentrancyCount++;
                try
                {
                    collectionChanged(this, e);
                }
                finally
                {
                    _blockReentrancyCount--;
                }
            }
        }

        /// <summary>
        /// Throws only when a change is attempted during a CollectionChanged dispatch and more than
        /// one handler is subscribed. With a single handler, the change goes through.
        /// </summary>
        private void CheckReentrancy()
        {
            if (_blockReentrancyCount > 0)
            {
                // we can allow changes if there's only one listener - the problem
                // only arises if reentrant changes make the original event args
                // invalid for later listeners.  This keeps existing code working
                // (e.g. Selector.SelectedItems).
                if (CollectionChanged?.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("ObservableCollectionReentrancyNotAllowed");
                }
            }
        }

        #region ICollection<KeyValuePair<TKey, TValue>> Members
        /// <summary>
        /// Count is an explicit interface member, visible only through an ICollection reference.
        /// </summary>
        int ICollection<KeyValuePair<TKey, TValue>>.Count
        {
            get
            {
                return dict.Count;
            }
        }

        /// <summary>
        /// Hands out the inner dictionary's own enumerator, so changing the dictionary while
        /// enumerating throws InvalidOperationException.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return dict.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return dict.GetEnumerator();
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// These explicit members forward to the matching named methods and raise the same events.
        /// Contains and Remove compare only the key and ignore the pair's value.
        /// </summary>
        [Obsolete("No usar", true)]
        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            Añadir(item.Key, item.Value);
        }

        [Obsolete("No usar", true)]
        void ICollection<KeyValuePair<TKey, TValue>>.Clear()
        {
            Limpiar();
        }

        [Obsolete("No usar", true)]
        bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
        {
            return ExisteId(item.Key);
        }

        [Obsolete("No usar", true)]
        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            int ii = 0;
            foreach (var item in dict)
            {
                if (ii >= arrayIndex)
                {
                    array[ii] = new KeyValuePair<TKey, TValue>(item.Key, item.Value);
                    ii++;
                }
            }
        }

        [Obsolete("No usar", true)]
        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        { return Borrar(item.Key); }
        #endregion
    }
}
