/*
 * Presents the sources available for one section as a read-only, change-notifying list that a WPF
 * ComboBox binds to. The constructor subscribes to the user's dataset collection and loads an
 * initial unfiltered list. Later calls to Filtrar rebuild that list and try to keep the combo's
 * current selection. The list holds only (id, flag) pairs sorted by name, location and start date,
 * and the indexer turns each pair back into a KeyValuePair by looking the id up in one of two
 * dataset dictionaries. Dispose removes the two event subscriptions the constructor added.
 */
using DataSetsBase.Fuentes_Comunes;
using DataSetsBase.Fuentes;
using GEnums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Controls;

namespace ComplementosInterfaz.Combos
{
    /// <summary>
    /// Binding works through Count, the indexer and the change events; IsReadOnly is true and every
    /// mutating member does nothing.
    /// </summary>
    internal class ComboFuenteDatasetVista : IList, System.Collections.Specialized.INotifyCollectionChanged, INotifyPropertyChanged, IFiltrable<FuenteBase>, IFinFiltrado, IDisposable
    {
        /// <summary>
        /// Combo whose SelectedIndex is restored after each filter pass.
        /// </summary>
        private readonly ComboBox padre;

        /// <summary>
        /// Only sources whose Seccion equals this value pass Comprobar in Recargar.
        /// </summary>
        private readonly TipoSeccion seccion;

        /// <summary>
        /// Filter text of the last pass that ran, compared in Filtrar to skip repeated requests.
        /// </summary>
        private string? filtroAntiguo = null;

        /// <summary>
        /// True while the user's datasets are being fetched in Recargar, so change events raised
        /// during that fetch are not forwarded.
        /// </summary>
        private bool enRecarga = false;

        #region Enumerador
        #region Seguridad
        #region IDisposable Support
        private bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // The handlers are detached from the same collection the constructor attached
                    // them to; otherwise that collection keeps referencing this instance and keeps
                    // calling it.
                    if (Globales.Fuentes.GCFuentes is not null)
                        Globales.Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.CollectionChanged -= RefrescarColeccion;
                    if (Globales.Fuentes.GCFuentes is not null)
                        Globales.Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.PropertyChanged -= RefrescarPropiedad;
                }

                _items = null;
                disposedValue = true;
            }
        }

        // Este código se agregó para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion

        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler? CollectionChanged;
        public event PropertyChangedEventHandler? PropertyChanged;
        public event EventHandler<byte>? EvRefrescar;
        public event EventHandler? FiltradoTerminado;

        /// <summary>
        /// Each entry is an id plus whether the source is a Dataset; the flag picks which
        /// dictionary the indexer reads from.
        /// </summary>
        private List<(uint item, bool esDataset)> _items = [];
        #endregion
        #region Constructor

        public ComboFuenteDatasetVista(TipoSeccion seccion, ComboBox padre)
        {
            this.padre = padre;
            this.seccion = seccion;

            Globales.Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.CollectionChanged += RefrescarColeccion;
            Globales.Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.PropertyChanged += RefrescarPropiedad;

            // The initial load accepts every source of the section, with no category filter.
            Recargar(x => true, null);
        }

        private void RefrescarPropiedad(object? sender, PropertyChangedEventArgs e)
        {
            if (enRecarga)
                return;

            PropertyChanged?.Invoke(this, e);
        }

        private void RefrescarColeccion(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (enRecarga)
                return;

            // Any change in the underlying collection is passed on as a Reset, bracketed by
            // EvRefrescar: 0 before the reset, then 2 for a Replace or 1 for any other action.
            EvRefrescar?.Invoke(this, 0);
            CollectionChanged?.Invoke(this, new(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
            EvRefrescar?.Invoke(this, (byte)(e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace ? 2 : 1));
        }

        /// <summary>
        /// Rebuilds _items from the SytaLia datasets and the datasets the user has acquired,
        /// keeping each one for which the predicate holds and the section matches. If the user's
        /// datasets come back null, the list stays empty. Both outcomes end with a Reset and
        /// FiltradoTerminado.
        /// </summary>
        private void Recargar(Func<FuenteBase, bool> func, string? filtroCategoria)
        {
            _items.Clear();
            enRecarga = true;
            Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out var poAdquiridos);
            enRecarga = false;
            if (poAdquiridos is not null)
            {
                // Category ids whose name matches filtroCategoria, ignoring case. The query is
                // lazy, so it is re-enumerated inside each Any call below. With a null category no
                // name matches, but the query is then not used.
                var idsPorCategoriaSF = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Categorias
                    .Where(x => ((ICategoria)x.Value).Nombre.Equals(filtroCategoria, StringComparison.CurrentCultureIgnoreCase))
                    .Select(y => y.Key);

                // Same lookup against the user's own categories, used only for the acquired
                // datasets.
                IEnumerable<ushort> idsPorCategoria = poAdquiridos.Categorias
                    .AsParallel()
                    .Where(x => ((ICategoria)x.Value).Nombre.Equals(filtroCategoria, StringComparison.CurrentCultureIgnoreCase))
                    .Select(y => y.Key);

                bool Comprobar(FuenteBase x)
                    => func(x) && x.Seccion == seccion;

                // With no category, every section match is kept. Otherwise a dataset also needs at
                // least one category link whose id is in the matching set for its own source.
                if (filtroCategoria is null)
                {
                    IEnumerable<FuenteBase> result = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets
                        .AsParallel()
                        .Where(x => Comprobar(x.Value))
                        .Select(x => (FuenteBase)x.Value)
                        .Concat(
                            poAdquiridos.Datasets
                                .AsParallel()
                                .Where(x => Comprobar(x.Value))
                                .Select(x => (FuenteBase)x.Value))
                        .OrderBy(x => x.Nombre)
                        .ThenBy(x => x.Ubicacion)
                        .ThenBy(x => x.FechaInicio);

                    foreach (var item in result)
                        _items.Add((item.Id, item is Dataset));
                }
                else
                {
                    IEnumerable<FuenteBase> result = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets
                        .AsParallel()
                        .Where(x => Comprobar(x.Value)
                            && x.Value.DatasetCategorias_FK.Any(c => idsPorCategoriaSF.Contains(((IDatasetCategoria)c).IdCategoria)))
                        .Select(x => (FuenteBase)x.Value)
                        .Concat(
                            poAdquiridos.Datasets
                                .AsParallel()
                                .Where(x => Comprobar(x.Value)
                                    && x.Value.DatasetCategorias_FK.Any(c => idsPorCategoria.Contains(((IDatasetCategoria)c).IdCategoria)))
                                .Select(x => (FuenteBase)x.Value))
                        .OrderBy(x => x.Nombre)
                        .ThenBy(x => x.Ubicacion)
                        .ThenBy(x => x.FechaInicio);

                    foreach (var item in result)
                        _items.Add((item.Id, item is Dataset));
                }
            }

            CollectionChanged?.Invoke(this, new(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
            FiltradoTerminado?.Invoke(this, null);
        }

        /// <summary>
        /// Compiles func and reloads unless sfiltro equals the last remembered text, in which case
        /// only FiltradoTerminado is raised. Text containing '\0' is never remembered, so repeating
        /// it always reloads.
        /// </summary>
        public void Filtrar(string? filtroCategoria, Expression<Func<FuenteBase, bool>> func, string? sfiltro)
        {
            if (sfiltro == filtroAntiguo)
            {
                FiltradoTerminado?.Invoke(this, null);
                return;
            }

            if (sfiltro is null || !sfiltro.Contains('\0'))
                filtroAntiguo = sfiltro;

            // The selected pair is captured before the reload clears _items. If it is no longer
            // present, IndexOf gives -1 and the combo's selection is cleared.
            var o = padre.SelectedItem;
            Recargar(func.Compile(), filtroCategoria);

            padre.SelectedIndex = IndexOf(o);
        }
        #endregion
        #region IList
        object? IList.this[int index]
        {
            get
            {
                try
                {
                    var (item, esDataset) = _items[index];
                    // Builds a fresh pair on each read. Any failure, such as an out-of-range index
                    // or a missing key, yields null instead of throwing.
                    return esDataset
                        ? new KeyValuePair<uint, FuenteBase>(item, Globales.Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets[item])
                        : new KeyValuePair<uint, FuenteBase>(item, Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[item]);
                }
                catch
                {
                    return null;
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// value must be a KeyValuePair&lt;uint, FuenteBase&gt;. A match needs the same id and the
        /// same kind (Dataset or not), mirroring the flag stored in _items. A null value returns
        /// -1.
        /// </summary>
        public int IndexOf(object? value)
        {
            if (value is not null)
            {
                var pos = -1;
                foreach (var item in _items)
                {
                    pos++;
                    if (item.item == ((KeyValuePair<uint, FuenteBase>)value).Key)
                        if (item.esDataset == ((KeyValuePair<uint, FuenteBase>)value).Value is Dataset)
                            return pos;
                }
            }
            return -1;
        }

        bool IList.Contains(object? value)
            => IndexOf(value) != -1;

        IEnumerator IEnumerable.GetEnumerator()
             => new EnumeratorVacio();

        bool IList.IsFixedSize => false;
        bool IList.IsReadOnly => true;

        int ICollection.Count => _items.Count;
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => this;

        /// <summary>
        /// Add returns -1 and the other mutators do nothing, in line with IsReadOnly.
        /// </summary>
        int IList.Add(object? value) => -1;

        void IList.Clear() { }

        void IList.Insert(int index, object? value) { }

        void IList.Remove(object? value) { }

        void IList.RemoveAt(int index) { }

        void ICollection.CopyTo(Array array, int index) { }
        #endregion
    }
}
