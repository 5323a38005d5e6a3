/*
 * A virtualizing read-only list for a combo box of Ecoinvent entries. It holds only the filtered,
 * ordered ids and fetches each row's data from a cache on demand. Filtrar builds a combined
 * expression, and SetFiltro runs the id query on a worker task while holding idsLock. FinFiltro
 * then raises Reset and FiltradoTerminado on the caller's synchronization context. The indexer
 * queues uncached rows in acargar and restarts a one-shot timer; Timer_Tick loads them in one
 * batch and raises Replace per row on the dispatcher. idsLock guards idsEcoinvent, and timerLock
 * guards acargar and cargando.
 */
using DataSetsBase.Ecoinvent;
using System.Collections;
using System.Collections.Specialized;
using System.Linq.Expressions;
using System.Threading;
using System.Windows;

namespace ComplementosInterfaz.Combos
{
    public class ComboFuenteEcoinventVista : IList, INotifyCollectionChanged, IFiltrableEcoinvent, IFinFiltrado, IDisposable
    {
        /// <summary>
        /// Half-width of the window of queued rows kept around the latest request; e.g. a request
        /// for row 100 keeps queued rows 70 through 130 and drops the rest.
        /// </summary>
        protected const int FILASVISIBLES = 30;

        /// <summary>
        /// One-shot timer, created stopped; the indexer restarts it at 300 ms on each cache miss,
        /// so a batch loads only once requests pause.
        /// </summary>
        private readonly Timer timer;

        /// <summary>
        /// Last text filter applied; Filtrar compares only this text to decide whether to reload.
        /// </summary>
        private string? sFiltroAntiguo;
        /// <summary>
        /// Version and combined expression of the last applied filter.
        /// </summary>
        protected (uint version, Expression<Func<Ecoinvent, bool>>) filtroAntiguo;


        public event NotifyCollectionChangedEventHandler? CollectionChanged;

        /// <summary>
        /// Para avisar de que se ha terminado de filtrar y la ventana padre es la que debe de refrescar lo que sea. Sin depender del SourceChanged del collectionView
        /// </summary>
        public event EventHandler? FiltradoTerminado;

        private bool disposedValue;

        /// <summary>
        /// Stops and disposes the timer on the first call only; later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    timer?.Change(Timeout.Infinite, Timeout.Infinite);
                    timer?.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Ordered ids matching the current filter, replaced as a whole by CargarIdsEcoinvent.
        /// </summary>
        protected List<ulong> idsEcoinvent = [];
        /// <summary>
        /// Held from SetFiltro until the query ends, so zero-timeout readers see the list as
        /// loading.
        /// </summary>
        protected readonly SemaphoreSlim idsLock = new(1);
        /// <summary>
        /// Rows waiting for a batch load, keyed by row index, holding the id and the data returned
        /// at request time.
        /// </summary>
        readonly Dictionary<int, KeyValuePair<ulong, Ecoinvent>> acargar = [];
        /// <summary>
        /// Ids inside a running batch load, so the indexer does not queue them again.
        /// </summary>
        readonly HashSet<ulong> cargando = [];
        protected readonly SemaphoreSlim timerLock = new(1);

        #region Constructor/Destructor

        public ComboFuenteEcoinventVista()
        {
            timer = new Timer(Timer_Tick, null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Clears pending rows and takes idsLock before the query starts; the worker task releases
        /// it. FinFiltro runs on the synchronization context current at this call, so one must
        /// exist here.
        /// </summary>
        void SetFiltro(uint version, Expression<Func<Ecoinvent, bool>> filtros)
        {
            timerLock.Wait();
            acargar.Clear();
            idsLock.Wait();

            Task.Run(() => CargarIdsEcoinvent(version, filtros)).ContinueWith(r => FinFiltro(), TaskScheduler.FromCurrentSynchronizationContext());

            timerLock.Release();
        }

        void CargarIdsEcoinvent(uint version, Expression<Func<Ecoinvent, bool>> filtros)
        {
            try
            {
                idsEcoinvent = Globales.Fuentes.GCFuentes.Ecoinvent.FiltrarYOrdenarPor<bool>(version, filtros, null);
            }
            finally
            {
                // Released even when the query throws, so Count and the indexer do not stay in the
                // loading state.
                idsLock.Release();
            }
        }
        #endregion

        #region Filtrar
        protected void FinFiltro()
        {
            // Reset makes bound views re-read Count and every visible item.
            CollectionChanged?.Invoke(this, new(NotifyCollectionChangedAction.Reset));
            FiltradoTerminado?.Invoke(this, null);
        }
        #endregion

        #region Implementación de IList
        int System.Collections.ICollection.Count
        {
            get
            {
                // Zero-timeout try: while ids reload, report an empty list instead of blocking the
                // UI thread.
                if (!idsLock.Wait(0)) return 0;
                var cont = idsEcoinvent.Count;
                idsLock.Release();
                return cont;
            }
        }
        public object this[int index]
        {
            get
            {
                if (!idsLock.Wait(0))
                {
                    // Placeholder row, with the maximum id, shown while ids are loading.
                    return new KeyValuePair<ulong, Ecoinvent>(ulong.MaxValue, new Ecoinvent() { Id = ulong.MaxValue, Nombre = "⌛ ---" });
                }

                var id = idsEcoinvent[index];
                idsLock.Release();

                timerLock.Wait();
                KeyValuePair<ulong, Ecoinvent> rv;
                // Three cases: an id already being loaded returns whatever the cache holds; an
                // uncached id is queued and the timer restarted; a cached id returns its full
                // data.
                if (cargando.Contains(id))
                {
                    rv = new(id, Globales.Fuentes.GCFuentes.Ecoinvent.GetDatosCache(id)!);
                }
                else if (!Globales.Fuentes.GCFuentes.Ecoinvent.EstaEnCache(id))
                {
                    // Stopping and restarting at 300 ms debounces scrolling: the batch waits while
                    // rows keep being requested.
                    timer?.Change(Timeout.Infinite, Timeout.Infinite);
                    rv = new(id, Globales.Fuentes.GCFuentes.Ecoinvent.GetDatosCache(id));

                    // Drops queued rows more than FILASVISIBLES away from this index.
                    List<int> aQuitar = new(acargar.Count);
                    foreach (var kvp in acargar)
                    {
                        if (kvp.Key < index - FILASVISIBLES || kvp.Key > index + FILASVISIBLES)
                        {
                            aQuitar.Add(kvp.Key);
                        }
                    }
                    foreach (var k in aQuitar)
                    {
                        acargar.Remove(k);
                    }
                    // TryAdd keeps the first entry when the same index is requested again before
                    // the tick.
                    acargar.TryAdd(index, rv);

                    timer?.Change(300, Timeout.Infinite);
                }
                else
                {
                    rv = new(id, Globales.Fuentes.GCFuentes.Ecoinvent.GetDatos(id));
                }
                timerLock.Release();

                return rv;
            }
            set => throw new NotSupportedException();
        }

        public void Filtrar(
            (uint version, TipoModelo modelo)? versionModelo,
            Expression<Func<Ecoinvent, bool>> filtro,
            string sfiltro)
        {
            // Reloads only when a version/model is given and the text changed; otherwise it still
            // raises FiltradoTerminado so the caller always gets a notification.
            if (versionModelo != null && sfiltro != sFiltroAntiguo)
            {
                sFiltroAntiguo = sfiltro;

                // The model selects the Fuente value each entry must have; any other model maps to
                // 0.
                Expression<Func<Ecoinvent, bool>> clase = versionModelo.Value.Item2 switch
                {
                    TipoModelo.Consequential => x => (int)x.Fuente == 1,
                    TipoModelo.CutOff => x => (int)x.Fuente == 2,
                    TipoModelo.EN15804 => x => (int)x.Fuente == 3,
                    _ => x => (int)x.Fuente == 0
                };

                // The model condition is rebuilt with both lambda parameters so it can be ANDed
                // after the caller's filter body under the caller's parameter.
                System.Linq.Expressions.Expression exp = new Globales.PrepararExpression(clase.Parameters[0], filtro.Parameters[0]).Visit(clase.Body);
                filtro = System.Linq.Expressions.Expression.Lambda<Func<Ecoinvent, bool>>(
                    System.Linq.Expressions.Expression.AndAlso(filtro.Body, exp), filtro.Parameters);

                filtroAntiguo = new(versionModelo.Value.Item1, filtro);
                SetFiltro(versionModelo.Value.Item1, filtro);
                return;
            }
            FiltradoTerminado?.Invoke(this, null);
        }

        public int IndexOf(object? value)
        {
            // Matches by id only, so the value must be a KeyValuePair<ulong, Ecoinvent>; unlike
            // Count, it blocks until the ids are loaded.
            if (value is not null)
            {
                idsLock.Wait();
                int rv = idsEcoinvent.IndexOf(((KeyValuePair<ulong, Ecoinvent>)value!).Key);
                idsLock.Release();
                return rv;
            }
            return -1;
        }

        /// <summary>
        /// Runs on a thread-pool thread. If ids are reloading, the queue is discarded because its
        /// indexes refer to the old list.
        /// </summary>
        private async void Timer_Tick(object? param)
        {
            if (!idsLock.Wait(0))
            {
                timerLock.Wait();
                acargar.Clear();
                timerLock.Release();
                return;
            }
            idsLock.Release();

            var refrescar = new Dictionary<int, KeyValuePair<ulong, Ecoinvent>>();
            List<ulong> ids = [];
            timerLock.Wait();
            foreach (var kvp in acargar)
            {
                refrescar.Add(kvp.Key, kvp.Value);
                ids.Add(kvp.Value.Key);
                // Marked as loading so the indexer returns cache data for these ids without
                // queueing them again.
                cargando.Add(kvp.Value.Key);
            }
            acargar.Clear();
            timerLock.Release();

            await Task.Run(() =>
            {
                // Batch load runs outside any lock; the ids are removed from cargando only after
                // it returns.
                Globales.Fuentes.GCFuentes.Ecoinvent.Cargar(ids!);

                timerLock.Wait();
                foreach (var id in ids)
                {
                    cargando.Remove(id);
                }
                timerLock.Release();
            });

            // Events are raised on the UI dispatcher, one Replace per row now in cache, at its
            // queued index, replacing the value returned earlier.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                foreach (var kvp in refrescar)
                {
                    if (Globales.Fuentes.GCFuentes.Ecoinvent.EstaEnCache(kvp.Value.Key))
                    {
                        // The first exception while raising the event stops notification of the
                        // remaining rows.
                        try
                        {
                            CollectionChanged!.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace,
                                new KeyValuePair<ulong, Ecoinvent>(kvp.Value.Key, Globales.Fuentes.GCFuentes.Ecoinvent.GetDatos(kvp.Value.Key)!), kvp.Value, kvp.Key));
                        }
                        catch { return; }
                    }
                }
            }));
        }

        #endregion Implementación de IList


        bool System.Collections.IList.Contains(object? value) => IndexOf(value) != -1;
        /// <summary>
        /// Enumeration yields nothing; views must read through Count and the indexer.
        /// </summary>
        IEnumerator System.Collections.IEnumerable.GetEnumerator() => new EnumeratorVacio();
        bool System.Collections.IList.IsFixedSize => false;
        bool System.Collections.IList.IsReadOnly => true;
        /// <summary>
        /// Marked obsolete as errors so direct calls fail to compile; the list is read-only.
        /// </summary>
        [Obsolete("No usar", true)]
        bool System.Collections.ICollection.IsSynchronized => false;
        [Obsolete("No usar", true)]
        object System.Collections.ICollection.SyncRoot => throw new NotSupportedException();
        [Obsolete("No usar", true)]
        int System.Collections.IList.Add(object? value) => -1;
        [Obsolete("No usar", true)]
        void System.Collections.IList.Clear() { }
        [Obsolete("No usar", true)]
        void System.Collections.IList.Insert(int index, object? value) { }
        [Obsolete("No usar", true)]
        void System.Collections.IList.Remove(object? value) { }
        [Obsolete("No usar", true)]
        void System.Collections.IList.RemoveAt(int index) { }
        [Obsolete("No usar", true)]
        void System.Collections.ICollection.CopyTo(Array array, int index) { }
    }

    /// <summary>
    /// https://learn.microsoft.com/en-us/archive/msdn-magazine/2014/may/csharp-iterating-with-the-ienumerable-and-ienumerator-interfaces
    /// </summary>
    class EnumeratorVacio : IEnumerator
    {
        public object? Current => null;

        public bool MoveNext() => false;

        public void Reset() { }
    }

    interface IFiltrableEcoinvent
    {
        void Filtrar((uint version, TipoModelo modelo)? modelo, Expression<Func<Ecoinvent, bool>> filtro, string sfiltro);
    }

    interface IFiltrable<T>
    {
        void Filtrar(string categoria, Expression<Func<T, bool>> filtro, string sfiltro);
    }

    interface IFinFiltrado
    {
        /// <summary>
        /// Para que la ventana principal pueda saber que el control ha terminado de filtrar y poderse refrescar
        /// </summary>
        event EventHandler FiltradoTerminado;
    }
}
