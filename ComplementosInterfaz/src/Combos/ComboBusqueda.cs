/*
 * Implements a search combo box that filters its list as the user types and also under an
 * additional filter set from code. Key presses restart a 750 ms timer, and each tick builds a name
 * filter that is joined to the additional filter and handed to the subclass through
 * AplicarFiltrosInterno. The DataContext must implement IFinFiltrado: its FiltradoTerminado event
 * ends each filtering round. A semaphore-guarded counter tracks these rounds. While one runs, the
 * window is disabled and the selection and drop-down intent are held in estadoAntiguo. The text
 * colour is then set from the result.
 */
using DataSetsBase;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace ComplementosInterfaz.Combos
{
    /// <summary>
    /// The selected item is always expected to be a KeyValuePair&lt;TKey, TItem&gt;; the Id and
    /// value accessors cast it to that type.
    /// </summary>
    public abstract class ComboBusqueda<TKey, TItem> : ComboBusquedaBase, IUnidadReferenciada, IDisposable
                                                       where TKey : struct
                                                       where TItem : class
    {
        public static readonly DependencyProperty MetodoProperty = DependencyProperty.Register(
            nameof(Metodo), typeof(GEnums.Metodos), typeof(ComboBusqueda<TKey, TItem>), new PropertyMetadata(default(GEnums.Metodos)));
		public GEnums.Metodos Metodo {
			get { return (GEnums.Metodos)GetValue(MetodoProperty); }
			set { SetValue(MetodoProperty, value); }
		}

        public static readonly DependencyProperty ImpactoProperty = DependencyProperty.Register(
            nameof(Impacto), typeof(GEnums.TipoImpacto), typeof(ComboBusqueda<TKey, TItem>), new PropertyMetadata(default(GEnums.TipoImpacto)));
		public GEnums.TipoImpacto Impacto {
			get { return (GEnums.TipoImpacto)GetValue(ImpactoProperty); }
			set { SetValue(ImpactoProperty, value); }
		}

        /// <summary>
        /// Editable text part of the template, set in OnApplyTemplate; handlers check it for null
        /// because it stays unset in design mode.
        /// </summary>
        protected TextBox txtBox;

        protected bool filtroTick = false; //¿Estamos filtrando por nombre?


        #region Filtro adicional
        /// <summary>
        /// Set only by SetFiltroAdicional and cleared by ResetFiltros; ANDed into every filter
        /// AplicarFiltros builds.
        /// </summary>
        Expression<Func<TItem, bool>> filtroAdicional = null; //Filtro adicional
        /// <summary>
        /// Description of the additional filter, appended to the name text to form the string
        /// passed to AplicarFiltrosInterno.
        /// </summary>
        string sfiltroAdicional = null;
        #endregion


        /// <summary>
        /// Debounce timer: each accepted key press restarts it, so filtering waits until typing has
        /// paused for 750 ms.
        /// </summary>
        protected DispatcherTimer timer;

        private bool disposed;


        #region IUnidadReferenciada
        /// <summary>
        /// The reordering runs only when the handler being added belongs to a ComboUnidad, and it
        /// runs again on every such add.
        /// </summary>
        event EventHandler IUnidadReferenciada.SeleccionCambiada {
			add {
				SeleccionCambiada += value;
				//Voy a reubicar el evento SeleccionCambiada de ComboUnidad para que el suyo se dispare el último
				if (value.Target is ComboUnidad cb) {
					//Prepararlo para poner el de ComboUnidad el último
					var eventos_aux = new List<Delegate>();
					foreach (Delegate d in SeleccionCambiada.GetInvocationList()) {
						eventos_aux.Add(d);
					}
					foreach (Delegate d in eventos_aux) {
						SeleccionCambiada -= (EventHandler)d;
					}
					// Walking backwards keeps RemoveAt from shifting the indices still to be
					// visited; ComboUnidad handlers are moved to the end in reverse order.
					for (int i = eventos_aux.Count - 1; i >= 0; i--) {
						Delegate d = eventos_aux[i];
						if (d.Target is ComboUnidad) {
							eventos_aux.RemoveAt(i);
							eventos_aux.Add(d);
						}
					}
					// The other handlers are re-added in their original order, then the
					// ComboUnidad ones.
					foreach (Delegate d in eventos_aux) {
						SeleccionCambiada += (EventHandler)d;
					}
				}
			}
			remove {
				SeleccionCambiada -= value;
			}
		}
        #endregion


        public event EventHandler SeleccionCambiada;
        /// <summary>
        /// Unhooks the key, timer and end-of-filtering handlers that OnApplyTemplate attached, so
        /// the DataContext no longer keeps this control alive.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed) {
                if (disposing) {
                    if (txtBox is not null) {
                        txtBox.KeyUp -= ComboBusqueda_KeyUp;
                    }
                    if (timer is not null) {
                        timer.Stop();
                        timer.Tick -= Tick;
                        timer = null;
                    }
                    if (DataContext is not null) {
                        ((IFinFiltrado)DataContext).FiltradoTerminado -= Combo_FiltradoTerminado;
                    }
                }

                disposed = true;
                // Call base class implementation.
                base.Dispose(disposing);
            }
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // In design mode no template parts, timer or DataContext subscription are set up.
            if (!DesignerProperties.GetIsInDesignMode(this)) {
                txtBox = (TextBox)GetTemplateChild("PART_EditableTextBox");
                txtBox.KeyUp += ComboBusqueda_KeyUp;

                // Input priority makes the tick run at input level on the UI thread.
                timer = new(DispatcherPriority.Input) {
                    Interval = new TimeSpan(days: 0, hours: 0, minutes: 0, seconds: 0, milliseconds: 750)
                };
                timer.Tick += Tick;


                ((IFinFiltrado)DataContext).FiltradoTerminado += Combo_FiltradoTerminado;
            }
        }


        /// <summary>
        /// The counter is read under the semaphore and released before SetFiltrando, which takes
        /// the same non-reentrant SemaphoreSlim itself and would otherwise block forever.
        /// </summary>
        private void Combo_FiltradoTerminado(object sender, EventArgs e)
        {
            semSetFiltrando.Wait();
            bool cerrar;
            cerrar = filtrando != 0;
            semSetFiltrando.Release();

            // A finish event with no round open is ignored, so the byte counter cannot wrap from 0
            // to 255.
            if (cerrar)
                SetFiltrando(false);
        }


        /// <summary>
        /// Snapshot shared by SetFiltrando and FinFiltrado; the Prepara* flags are set before a
        /// round and copied into PorTick and DropDownAlTerminar when it starts.
        /// </summary>
        protected readonly CPostFiltro estadoAntiguo = new();
        protected class CPostFiltro
        {
            public (TKey?, TItem) Seleccionado { get; set; }
            public bool PreparaPorTick { get; set; }
            public bool PorTick { get; set; }
            public bool PrepararDropDown { get; set; }
            public bool DropDownAlTerminar { get; set; }
        }
        /// <summary>
        /// During filtering the window is disabled, and WPF passes IsEnabled down to child
        /// controls. Selection changes made by reloading the list therefore raise no
        /// SeleccionCambiada and skip the base handler.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (!IsEnabled)
                return;

            // Stops any pending tick so writing the chosen name into the text box does not start a
            // filter with it.
            timer?.Stop();

            if (GetIdActual() is not null && txtBox is not null) {
                txtBox.Text = GetNombre(GetValorActual());
                txtBox.Foreground = SystemColors.WindowTextBrush;
            }

            SeleccionCambiada?.Invoke(this, null);
            base.OnSelectionChanged(e);
        }


        readonly SemaphoreSlim semSetFiltrando = new(1);
        /// <summary>
        /// Number of open filtering rounds, read and changed only while holding semSetFiltrando.
        /// </summary>
        byte filtrando = 0;
        /// <summary>
        /// Opens a round when onoff is true and closes one when it is false. Only the transition
        /// 0→1 does the start-up work, and only a return to 0 calls FinFiltrado.
        /// </summary>
        private void SetFiltrando(bool onoff)
        {
            semSetFiltrando.Wait();

            bool iniciaFiltrado = filtrando == 0 && onoff;
            // The -1 becomes 255 once cast, and byte addition wraps, so 1 + 255 gives 0: an
            // unchecked decrement.
            filtrando += (byte)(onoff ? 1 : -1);

            if (iniciaFiltrado) {
                GCursor.Estado.ActivarAsync(false);
                SetIsEnabledPadre(false);
                SetCargandoEv(true);

                // Remembered so FinFiltrado can tell whether an additional filter removed a
                // selection that existed before.
                estadoAntiguo.Seleccionado = (GetIdActual(), GetValorActual());
                estadoAntiguo.PorTick = estadoAntiguo.PreparaPorTick;
                estadoAntiguo.DropDownAlTerminar = estadoAntiguo.PrepararDropDown;
            } else {
                if (filtrando == 0)
                    FinFiltrado();
            }

            semSetFiltrando.Release();
        }
        /// <summary>
        /// Colour rules: green by default and red when the list is empty. After an additional
        /// filter, not a typed one, that follows an earlier selection, the text turns red if that
        /// selection was lost and stays the normal colour if it survived.
        /// </summary>
        private void FinFiltrado()
        {
            txtBox.Foreground = Brushes.DarkGreen;
            if (Items.Count == 0) {
                txtBox.Foreground = Brushes.DarkRed;
            } else {
                //Actualizar la selección SOLO si había algo seleccionado y SOLO si se ha hecho un filtrado adicional
                if (estadoAntiguo.Seleccionado.Item1 is not null && !estadoAntiguo.PorTick) {
                    //No es problema borrar la selección, es el equivalente al ListView que borra la selección cuando se hace un filtrado adicional
                    //El filtrado adicional no borra la SELECCIÓN SELECCIONADA, la selección seleccionada es la que se ve en el cuadro de texto
                    txtBox.Foreground = GetIdActual() == null
                        ? Brushes.DarkRed
                        : SystemColors.WindowTextBrush;
                }

                // The snapshot is cleared only when the list has items; with an empty list these
                // fields are left as they are.
                estadoAntiguo.Seleccionado = (null, null);
                estadoAntiguo.PreparaPorTick = false;
                estadoAntiguo.PorTick = false;
            }

            SetIsEnabledPadre(true);
            SetCargandoEv(false);
            GCursor.Estado.DesactivarAsync();

            // Opens the list only if the round that just ended was started with a drop-down
            // request.
            if (estadoAntiguo.DropDownAlTerminar) {
                IsDropDownOpen = true;
                estadoAntiguo.PrepararDropDown = false;
                estadoAntiguo.DropDownAlTerminar = false;
            }
        }
        /// <summary>
        /// Navigation keys, modifier keys and key combinations that hold a modifier do not count as
        /// typing and leave the timer alone.
        /// </summary>
        private void ComboBusqueda_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftShift ||
                e.Key == Key.RightShift ||
                e.Key == Key.LeftCtrl ||
                e.Key == Key.RightCtrl ||
                e.Key == Key.LeftAlt ||
                e.Key == Key.RightAlt ||
                e.Key == Key.LWin ||
                e.Key == Key.RWin ||
                e.Key == Key.System ||
                e.Key == Key.Apps ||
                e.Key == Key.Up ||
                e.Key == Key.Down ||
                e.Key == Key.End ||
                e.Key == Key.Home ||
                e.Key == Key.Insert)
                return;

            if (e.Device is KeyboardDevice kd) {
                if (kd.IsKeyDown(Key.LeftShift) ||
                    kd.IsKeyDown(Key.RightShift) ||
                    kd.IsKeyDown(Key.LeftCtrl) ||
                    kd.IsKeyDown(Key.RightCtrl) ||
                    kd.IsKeyDown(Key.LeftAlt) ||
                    kd.IsKeyDown(Key.RightAlt) ||
                    kd.IsKeyDown(Key.LWin) ||
                    kd.IsKeyDown(Key.RWin) ||
                    kd.IsKeyDown(Key.Apps))
                    return;
            }

            // Goldenrod marks text that has not yet been filtered; FinFiltrado replaces it with
            // green or red.
            txtBox.Foreground = Brushes.DarkGoldenrod;
            timer.Stop();
            timer.Start();
        }
        /// <summary>
        /// A typed filter asks for the drop-down to open when it ends and marks the round as
        /// tick-driven, so FinFiltrado skips the lost-selection check.
        /// </summary>
        void Tick(object sender, EventArgs e)
        {
            timer.Stop();
            estadoAntiguo.PrepararDropDown = estadoAntiguo.PreparaPorTick = true;
            filtroTick = true;
            AplicarFiltros();
        }


        /// <summary>
        /// Does nothing until the control is loaded and has both a DataContext and the text box.
        /// </summary>
        void AplicarFiltros()
        {
            if (DataContext is null || !IsLoaded || txtBox is null)
                return;

            txtBox.Foreground = Brushes.DarkGoldenrod;
            SetFiltrando(true);

            // The name filter comes into play only on a tick with non-empty text; otherwise it
            // accepts everything. Example: SetFiltroAdicional sets filtroTick to false, so the
            // text is ignored.
            var filtroNombre = filtroTick ? txtBox.Text.Length == 0 ? x => true : FiltroNombre() : x => true;
            string sfiltroNombre = filtroTick ? txtBox.Text.Length == 0 ? null : txtBox.Text : null;


            var filtroAdicionalAux = filtroAdicional ?? (x => true);
            // The additional filter's body goes through PrepararExpression with both lambdas'
            // parameters, so it can be joined with AndAlso under the name filter's single
            // parameter.
            var baux = new PrepararExpression(filtroAdicionalAux.Parameters[0], filtroNombre.Parameters[0]).Visit(filtroAdicionalAux.Body);
            filtroNombre = System.Linq.Expressions.Expression.Lambda<Func<TItem, bool>>(System.Linq.Expressions.Expression.AndAlso(filtroNombre.Body, baux), filtroNombre.Parameters);

            // Example: text "ab" and a null additional description give "ab"; when both parts are
            // null or empty, null is passed.
            AplicarFiltrosInterno(filtroNombre, string.IsNullOrEmpty(sfiltroNombre + sfiltroAdicional) ? null : sfiltroNombre + sfiltroAdicional);
        }
		/// <summary>
		/// Walks up the visual tree to the nearest Window, so the control must be hosted inside a
		/// Window when filtering starts or ends.
		/// </summary>
		private void SetIsEnabledPadre(bool onoff)
		{
			DependencyObject v = VisualTreeHelper.GetParent(this);
			while (v is not Window) {
				v = VisualTreeHelper.GetParent(v);
			}

			((Window)v).IsEnabled = onoff;
		}


		public TKey? GetIdActual() => ItemSeleccionado() is not null ? ((KeyValuePair<TKey, TItem>)ItemSeleccionado()).Key : null;
		protected abstract string GetNombre(TItem item);
		public TItem GetValorActual() => ItemSeleccionado() is not null ? ((KeyValuePair<TKey, TItem>)ItemSeleccionado()).Value : null;
        protected abstract Expression<Func<TItem, bool>> FiltroNombre();
		protected abstract void AplicarFiltrosInterno(Expression<Func<TItem, bool>> filtro, string sfiltro);
		public void ResetSeleccion()
        {
            base.SelectedItem = null;
			SetIdxSeleccionado(-1);
		}


		/// <summary>
		/// Polls every 250 ms on a worker thread until no filtering round is open, then selects the
		/// entry for idSeleccionado on the UI thread.
		/// </summary>
		public async Task CargarAsync(TKey idSeleccionado, Type tipo = null)
		{
			await Task.Run(() => {
				while (true) {
					// Wait(0) tries the semaphore without blocking; when it is busy the loop just
					// sleeps and tries again.
					if (semSetFiltrando.Wait(0)) {
						if (filtrando == 0) {
							// Released before calling the UI thread, where a filter waits on it
							semSetFiltrando.Release();
							Dispatcher.Invoke(() => {
								// With an empty list nothing is selected. The KeyValuePair built
								// here is passed to the DataContext list's IndexOf, with a new
								// instance of tipo or null as its value.
								if (Items.Count > 0)
									SetIdxSeleccionado(((System.Collections.IList)DataContext).IndexOf(new KeyValuePair<TKey, TItem>(idSeleccionado, tipo is not null ? (TItem)Activator.CreateInstance(tipo) : null)));
							});
							return;
						} else {
							semSetFiltrando.Release();
						}
					}
					Thread.Sleep(250);
				}
			});
		}

		/// <summary>
		/// Replaces the additional filter and filters again with the typed text ignored; dropdown
		/// decides whether the list opens when this round ends.
		/// </summary>
		public void SetFiltroAdicional(Expression<Func<TItem, bool>> filtro, string sfiltro, bool dropdown)
		{
            filtroTick = false;
			filtroAdicional = filtro;
			sfiltroAdicional = sfiltro;
			estadoAntiguo.PrepararDropDown = dropdown;
			AplicarFiltros();
		}

		public virtual void ResetFiltros()
		{
            filtroTick = false;
			filtroAdicional = null;
			sfiltroAdicional = null;
			AplicarFiltros();
		}

		/// <summary>
		/// With no selection it returns -10 and never calls GetParaInterno.
		/// </summary>
		public short GetPara(bool unidad2)
		{
			if (GetIdActual() is null)
				return -10;

			return GetParaInterno(unidad2);
		}

		protected abstract short GetParaInterno(bool unidad2);
		protected (Expression<Func<TItem, bool>>, string) GetFiltroAdicional() => (filtroAdicional, sfiltroAdicional);


		#region Private
		private object ItemSeleccionado() => base.SelectedItem;
		protected void SetIdxSeleccionado(int idx) => base.SelectedIndex = idx;
		/// <summary>
		/// Hiding these with compile errors makes all selection access go through the private
		/// helpers below, which use the base members.
		/// </summary>
		[Obsolete("No usar", true)] public new int SelectedIndex { get; set; }
		[Obsolete("No usar", true)] public new object SelectedItem { get; set; }
		#endregion
	}
}
