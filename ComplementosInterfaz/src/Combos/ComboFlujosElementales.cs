/*
 * Supplies a search combo's list as a virtual IList that holds only ids from the compound table
 * GCFactores.Tabla and builds each key/value pair on demand. Filtrar reloads the ids when the
 * filter description changes and raises FiltradoTerminado in every case, which closes the combo's
 * filtering round. ComboFuente binds ItemsSource to the DataContext and shows per-item tooltips,
 * and a converter strikes through obsolete datasets.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ComplementosInterfaz.Combos
{
	/// <summary>
	/// Read-only list: Count and the indexer reflect _items, while the mutating IList members do
	/// nothing.
	/// </summary>
	class ComboFlujosElementalesDatosVista : IList, INotifyCollectionChanged, IFiltrable<FlujosElementalesDS.Compuesto>, IFinFiltrado
	{
		public event NotifyCollectionChangedEventHandler CollectionChanged;
		public event EventHandler FiltradoTerminado;

		#region Datos
		readonly ComboBox padre;
		string filtroAntiguo;
		public ComboFlujosElementalesDatosVista(ComboBox padre)
		{
			this.padre = padre;
			// No handler can be attached yet inside the constructor, so the events Recargar raises
			// here reach no one.
			Recargar(x => true);
		}

		List<uint> _items = [];
		private void Recargar(Func<FlujosElementalesDS.Compuesto, bool> func)
		{
			_items = null;

			// AsOrdered keeps the table's order in the result even though the predicate is
			// evaluated in parallel.
			_items = Globales.FlujosElementales.GCFactores.Tabla
				  .AsParallel()
				  .AsOrdered()
				  .Where(x => func(x.Value))
				  .Select(x => x.Value.Id)
				  .ToList();


			// Reset tells the bound ComboBox to read the whole list again through Count and the
			// indexer.
			CollectionChanged?.Invoke(this, new(NotifyCollectionChangedAction.Reset));
			FiltradoTerminado?.Invoke(this, null);
		}
		/// <summary>
		/// Filters are compared only by their description string: an equal string skips the reload
		/// even if the expression differs.
		/// </summary>
		public void Filtrar(string categoria, Expression<Func<FlujosElementalesDS.Compuesto, bool>> func, string sfiltro)
		{
			if (sfiltro != filtroAntiguo) {
				filtroAntiguo = sfiltro;
				var item = padre.SelectedItem;

				Recargar(func is null ? x => true : func.Compile());
				// The previous selection is found again by its key; -1 clears it when the new list
				// no longer holds that id.
				padre.SelectedIndex = IndexOf(item);
			} else {
				// Still raised without a reload so the combo closes the round it opened.
				FiltradoTerminado?.Invoke(this, null);
			}
		}

		#endregion


		#region IList
		/// <summary>
		/// The value is looked up in the table on each access rather than stored in the list.
		/// </summary>
		object IList.this[int index] {
			get {
				try {
					var id = _items[index];
					return new KeyValuePair<uint, FlujosElementalesDS.Compuesto>(id, Globales.FlujosElementales.GCFactores.Tabla[id]);
				} catch (IndexOutOfRangeException) {
					throw new InvalidOperationException();
				}
			}
			set { throw new NotSupportedException(); }
		}
		/// <summary>
		/// Compares only the key of the given KeyValuePair, so any value, even null, finds the
		/// entry with that id.
		/// </summary>
		public int IndexOf(object value)
		{
			if (value is not null) {
				int i = -1;
				foreach (var item in _items) {
					i++;
					if (item == ((KeyValuePair<uint, FlujosElementalesDS.Compuesto>)value).Key)
						return i;
				}

			}
			return -1;
		}
		bool IList.Contains(object value) => IndexOf(value) != -1;

		IEnumerator IEnumerable.GetEnumerator() => new EnumeratorVacio();
		bool IList.IsFixedSize => false;
		bool IList.IsReadOnly => true;
		int ICollection.Count => _items.Count;
		bool ICollection.IsSynchronized => false;
		object ICollection.SyncRoot { get { throw new NotSupportedException(); } }

		int IList.Add(object value) => -1;
		void IList.Clear() { }
		void IList.Insert(int index, object value) { }
		void IList.Remove(object value) { }
		void IList.RemoveAt(int index) { }

		void ICollection.CopyTo(Array array, int index) { }
		#endregion
	}

	/// <summary>
	/// Combo whose items come straight from its DataContext and whose tooltips are built by
	/// GetToolTip from Metodo, Impacto and an item's value.
	/// </summary>
	public abstract class ComboFuente<TKey, TItem> : ComboBusqueda<TKey, TItem>, IDisposable
		where TKey : struct
		where TItem : class
	{
		private bool disposed;
		protected override void Dispose(bool disposing)
		{
			if (!disposed) {
				if (disposing) {

					if ((ItemsPresenter)GetTemplateChild("ItemsPresenter") != null)
						((ItemsPresenter)GetTemplateChild("ItemsPresenter")).GotFocus -= ComboBusqueda_GotFocus;
				}

				disposed = true;
				// Call base class implementation.
				base.Dispose(disposing);
			}
		}
		public override void OnApplyTemplate()
        {
			base.OnApplyTemplate();

			// A non-null ToolTip lets WPF raise ToolTipOpening, where the real content is built.
			ToolTip = "";

			// An empty path binds ItemsSource to the DataContext itself.
			SetBinding(ItemsControl.ItemsSourceProperty, "");

			((ItemsPresenter)GetTemplateChild("ItemsPresenter")).GotFocus += ComboBusqueda_GotFocus;
		}
		/// <summary>
		/// Expects the focused source to be a ComboBoxItem whose DataContext is a
		/// KeyValuePair&lt;TKey, TItem&gt;, and shows that item's tooltip in PART_Tooltip.
		/// </summary>
		private void ComboBusqueda_GotFocus(object sender, RoutedEventArgs e)
		{
			((ContentControl)GetTemplateChild("PART_Tooltip")).Content = GetToolTip(Metodo, Impacto, ((KeyValuePair<TKey, TItem>)((ComboBoxItem)e.OriginalSource).DataContext).Value);

		}
		/// <summary>
		/// The grid from GetToolTip must implement IGridTooltip, since it is cast to that type
		/// here.
		/// </summary>
		protected override void OnToolTipOpening(ToolTipEventArgs e)
        {
			if (GetIdActual() is null) {
				ToolTip = null;
			} else {
				ToolTip = GetToolTip(Metodo, Impacto, GetValorActual());
				((IGridTooltip)ToolTip).SetSencillo();
			}
			base.OnToolTipOpening(e);
		}
		protected abstract Grid GetToolTip(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, object r);
	}

    /// <summary>
    /// One-way converter: Dataset values marked Obsoleto get strikethrough and anything else gets
    /// no decoration.
    /// </summary>
    class CConversorFuenteDatasetObsoleto : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset o)
                return o.Obsoleto ? TextDecorations.Strikethrough : null;
            return null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
