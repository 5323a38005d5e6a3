/*
 * Edits an element that nests another life-cycle environment as a sub-environment. Iniciar fills
 * the controls from the parent controller's base data and lists candidate environments. Choosing
 * one opens it in the session, and EsAnidable checks it for loops back to this environment and for
 * the carbon-footprint setting. The accepted choice stays open in idCargado until the next choice
 * or Dispose. Recalcular rebuilds a scratch element on each edit to refresh the totals. Accept
 * fills a fresh element and persists it, and only after a successful save writes the same values
 * into the parent's base data.
 */
using BaseElementos.Documentacion;
using CicloVida;
using GMsj;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace Subentorno
{
    internal partial class VSubentorno : ComplementosInterfaz.Ventana, IDisposable, DataSetsBase.IHojaCalculos
    {
        /// <summary>
        /// Controller that owns the element's base data and dataset and performs the impact and DQR
        /// calculations; most reads and writes in this window go through it.
        /// </summary>
        private readonly CSubentorno padre;

        /// <summary>
        /// Id of the nested environment this window opened and accepted for preview; it must be
        /// released in the session before another is chosen or on Dispose, and null means nothing
        /// is held.
        /// </summary>
        private ushort? idCargado = null;


        #region Inicializacion

        public VSubentorno(CSubentorno el)
        {
            padre = el;

            InitializeComponent();

            Iniciar();
        }

        private void Ventana_Loaded(object sender, RoutedEventArgs e)
        {
            // The documents control is created only once the window has loaded, and
            // FbtAceptar_Click later casts it to IBGuardable.
            tabDocs.Content = new CtlDocumentos(padre);
        }

        private void Ventana_Closed(object sender, EventArgs e)
        {
            // Tag is set to true only by a successful accept, so a plain close leaves it null and
            // it becomes false here; a true value is never overwritten.
            Tag ??= false;

            padre.CerrarVentana();
        }

        private void Ventana_Closing(object sender, CancelEventArgs e)
        {
            // Activates the owner before closing so focus returns to it.
            Owner?.Activate();
        }

        #endregion

        #region Recalculo

        private void Ftxt_LostFocus(object sender, RoutedEventArgs e)
        {
            // Each text box losing focus refreshes the totals so they reflect the edited value
            // without saving anything.
            Recalcular();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Guards the release logic so a second Dispose call does nothing.
        /// </summary>
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (idCargado != null)
                    {
                        // The totals event is unhooked only while an environment is held, and the
                        // held environment is released in the same step.
                        ctlTotal.SoltarEventoCambiado(Totales_Ev);

                        Globales.Sesion.GCSesion.Entornos.Liberar((ushort)idCargado, true);
                        idCargado = null;
                    }

                    // With three tabs the last one is disposed as well; the tab at index 1 is
                    // always disposed and assumed to exist.
                    if (TabControl1.Items.Count == 3)
                    {
                        ((IDisposable)(((TabItem)TabControl1.Items[2]).Content)).Dispose();
                    }
                    ((IDisposable)(((TabItem)TabControl1.Items[1]).Content)).Dispose();
                    txtFactorProporcion.Dispose();
                    txtRepeticiones.Dispose();
                    txtSubentorno.Dispose();
                    txtEntorno.Dispose();
                }
            }
            disposed = true;
        }

        #endregion

        #region Interfaz

        public bool GetSoloLectura()
        {
            // Without a controller the window reports read-only.
            return padre?.GetSoloLectura() ?? true;
        }

        public DataSetsBase.DatasetACV GetDataSetAire()
        {
            return padre?.GetDataset();
        }

        public EventHandler<CEvCicloVidaArgs> GetEvCicloVida()
        {
            return padre?.GetEvCicloVida();
        }

        #endregion

        #region Iniciar

        private void Iniciar()
        {
            // Stages come from the parent dataset's environment; the one matching the element's
            // stored stage is selected, so a null IdEtapa leaves nothing selected.
            foreach (DataSetsBase.ACV.Etapa etapa in padre.GetDataset().Entorno.EtapaFK)
            {
                int i = cbEtapa.AñadirItem(etapa.Id, etapa.Nombre);

                if(padre.GetDatosBase().IdEtapa != null && etapa.Id == padre.GetDatosBase().IdEtapa)
                {
                    cbEtapa.SelectedIndex = i;
                }
            }
            // Sorting by Content orders the stages by displayed name after insertion, independent
            // of the order they were added.
            cbEtapa.Items.SortDescriptions.Add(new SortDescription("Content", ListSortDirection.Ascending));


            txtDescripcion.Text = padre.GetDatosBase().Descripcion;



            txtFactorProporcion.Cargar(padre.GetDatosBase().Asignacion, padre.GetDatosBase().IdtAsignacion);

            txtRepeticiones.Cargar(padre.GetDatosBase().Repeticiones, padre.GetDatosBase().IdtRepeticiones);



            DataSetsBase.ACV.Subentorno subentorno = padre.GetDatosBase().SubentornoFK;

            // The checkbox shows the inverse of Interno; GuardarDataset inverts it back, so the
            // two must stay in step.
            chkInterno.IsChecked = !subentorno.Interno;
            txtEntorno.Cargar(subentorno.UFEntorno, subentorno.IdtUFEntorno);

            txtSubentorno.Cargar(subentorno.UFSubentorno, subentorno.IdtUFSubentorno);

            // Fills the environment list and preselects the environment the element already points
            // to.
            Cargar(subentorno.IdEntornoApuntado);



            // Hooked before the first Recalcular so later changes in the totals control also
            // trigger a recalculation.
            ctlTotal.CogerEventoCambiado(Totales_Ev);

            if (padre.GetSoloLectura())
            {
                btAceptar.Visibility = Visibility.Hidden;
            }

            Recalcular();



            // For aggregated elements the allocation and repetition inputs are hidden and an
            // aggregated-data tab is inserted at index 1, which gives the three-tab layout that
            // Dispose and FbtAceptar_Click test for.
            if (padre.EstaAgregado())
            {
                ctlTotal.SetAgregado();

                lblAsignacion.Visibility = Visibility.Hidden;
                spAsignacion.Visibility = Visibility.Hidden;

                spRepeticiones.Visibility = Visibility.Hidden;


                TabItem tabAgregar = new TabItem
                {
                    Header = Traductor.ResC.CadenaV("sf377"),
                    Content = new BaseElementos.Datos_agregado.CtlAgregado(padre)
                };

                TabControl1.Items.Insert(1, tabAgregar);
            }

            ctlTotal.SoloHC = padre.GetDataset().Entorno.HuellaDeCarbono;
        }

        #endregion

        #region Recalcular

        private void Totales_Ev(object sender, EventArgs e)
        {
            // Dispatcher.Invoke runs Recalcular on the window's thread whichever thread raised the
            // totals event.
            Dispatcher.Invoke(Recalcular);
        }

        /// <summary>
        /// Builds a throwaway element from the current controls and passes it to the controller, so
        /// totals preview unsaved edits without touching the base data.
        /// </summary>
        private void Recalcular()
        {
            DataSetsBase.ACV.Elemento elemento = new DataSetsBase.ACV.Elemento();
            txtFactorProporcion.Guardar(elemento, () => elemento.Asignacion, () => elemento.IdtAsignacion);
            txtRepeticiones.Guardar(elemento, () => elemento.Repeticiones, () => elemento.IdtRepeticiones);

            DataSetsBase.ACV.Subentorno subentorno = new DataSetsBase.ACV.Subentorno();

            // If reading the selected id throws, the exception is discarded and IdEntornoApuntado
            // keeps its default, so the totals are still computed.
            try
            {
                subentorno.IdEntornoApuntado = cbEntorno.Get<ushort?>();
            }
            catch
            {

            }

            txtEntorno.Guardar(subentorno, () => subentorno.UFEntorno, () => subentorno.IdtUFEntorno);

            txtSubentorno.Guardar(subentorno, () => subentorno.UFSubentorno, () => subentorno.IdtUFSubentorno);
            elemento.SubentornoFK = subentorno;



            BaseElementos.Totales.CResultado total = new BaseElementos.Totales.CResultado();
            // The calculation method is taken from the totals control each time, so the same
            // element can be recalculated under another method.
            padre.CalcularImpactos(ref total, elemento, ctlTotal.Metodo);

            double dqr = padre.CalcularDQR(elemento);

            ctlTotal.SetTotales(total, dqr, padre.GetDataset());
        }

        #endregion

        #region Acciones

        private void GuardarDataset(DataSetsBase.ACV.Elemento elemento)
        {
            // A null argument means commit to the base data. Session bookkeeping runs first
            // because it compares against the stored pointed-to id, which is replaced further
            // down.
            if(elemento == null)
            {
                if(padre.GetDatosBase().SubentornoFK.IdEntornoApuntado != null 
                    && padre.GetDatosBase().SubentornoFK.IdEntornoApuntado != cbEntorno.Get<ushort?>())
                {
                    // Releases the previously pointed-to environment when the selection moved away
                    // from it, including a move to (None).
                    Globales.Sesion.GCSesion.Entornos.Liberar((ushort)padre.GetDatosBase().SubentornoFK.IdEntornoApuntado, true);
                }

                if(cbEntorno.SelectedIndex > 0
                    && padre.GetDatosBase().SubentornoFK.IdEntornoApuntado != cbEntorno.Get<ushort?>())
                {
                    // Index 0 is (None), so only a real environment that differs from the stored
                    // one is opened, in read-only mode when the window is.
                    Globales.Sesion.GCSesion.Entornos.Abrir(cbEntorno.Get<ushort>(), GetSoloLectura(), false);
                }
            }


            // A non-null argument is filled instead of the base data; FbtAceptar_Click uses this
            // to persist before committing.
            DataSetsBase.ACV.Elemento el = elemento ?? padre.GetDatosBase();

            el.Nombre = "";
            el.Descripcion = txtDescripcion.Text.Trim();

            el.IdEtapa = cbEtapa.SelectedIndex != -1 ? cbEtapa.GetByte() : null;

            txtFactorProporcion.Guardar(el, () => el.Asignacion, () => el.IdtAsignacion);
            txtRepeticiones.Guardar(el, () => el.Repeticiones, () => el.IdtRepeticiones);

            // A new Subentorno replaces the old one, keyed to the element's own ids, with Interno
            // inverted from the checkbox as loaded in Iniciar.
            el.SubentornoFK = new DataSetsBase.ACV.Subentorno()
            {
                IdEntorno = el.IdEntorno,
                IdElemento = el.Id,

                Interno = !(chkInterno.IsChecked ?? false),
                IdEntornoApuntado = cbEntorno.Get<ushort?>()
            };

            txtEntorno.Guardar(el.SubentornoFK, () => el.SubentornoFK.UFEntorno, () => el.SubentornoFK.IdtUFEntorno);

            txtSubentorno.Guardar(el.SubentornoFK, () => el.SubentornoFK.UFSubentorno, () => el.SubentornoFK.IdtUFSubentorno);



            if (cbEntorno.SelectedIndex > 0)
            {
                // The name combines the nested environment's version with the combo text; for
                // version 2 and text Plant it becomes "v.2 Plant".
                el.Nombre = "v." + Globales.Sesion.GCSesion.Entornos.Get(cbEntorno.Get<ushort>()).Entorno.Version.ToString() + " " + cbEntorno.Text;
            }
        }

        #endregion

        #region Entorno

        private void Cargar(ushort? id_apuntado)
        {
            List<DataSetsBase.ACV.Entorno> entornos = [];
            // If the list can't be read the combo stays empty, without even the (None) entry.
            if (!Sesion.Entornos.CEntornos.LeerLista(entornos))
            {
                return;
            }

            // The (None) entry with a null id is always index 0, which the index checks elsewhere
            // rely on.
            cbEntorno.AñadirItem(null, Traductor.ResC.Cadena("(None)"));
            cbEntorno.SelectedIndex = 0;

            // Lists versions derived from the current environment first, then every other base
            // environment followed by its own versions. With current id 5, A(1), B(2, based on 1,
            // v2) and C(3, based on 5, v1), the order is (None), " - v.1 C", "A", " - v.2 B".
            foreach (DataSetsBase.ACV.Entorno entorno in entornos)
            {
                if (entorno.IdEntornoBase != null && entorno.IdEntornoBase == padre.GetDataset().Entorno.Id)
                {
                    int i = cbEntorno.AñadirItem(entorno.Id, " - v." + entorno.Version + " " + entorno.Nombre);

                    if (entorno.Id == id_apuntado)
                    {
                        cbEntorno.SelectedIndex = i;
                    }
                }
            }

            foreach (DataSetsBase.ACV.Entorno entorno in entornos)
            {
                // The current environment itself is never offered.
                if (entorno.IdEntornoBase == null && entorno.Id != padre.GetDataset().Entorno.Id)
                {
                    int i = cbEntorno.AñadirItem(entorno.Id, entorno.Nombre);

                    if (entorno.Id == id_apuntado)
                    {
                        cbEntorno.SelectedIndex = i;
                    }

                    foreach (DataSetsBase.ACV.Entorno apuntado in entornos)
                    {
                        if (apuntado.IdEntornoBase != null && apuntado.IdEntornoBase == entorno.Id)
                        {
                            i = cbEntorno.AñadirItem(apuntado.Id, " - v." + apuntado.Version + " " + apuntado.Nombre);

                            if (apuntado.Id == id_apuntado)
                            {
                                cbEntorno.SelectedIndex = i;
                            }
                        }
                    }
                }
            }
        }

        private void Seleccionar()
        {
            // The accept button is re-enabled on every selection change.
            btAceptar.IsEnabled = true;

            if (idCargado != null)
            {
                // The previous environment is released before anything else, so at most one
                // preview is held at a time.
                Globales.Sesion.GCSesion.Entornos.Liberar((ushort)idCargado, true);
                idCargado = null;
            }


            if (cbEntorno.SelectedIndex < 1)
            {
                return;
            }

            // Opened read-only; if opening fails or the environment is not nestable, the warning
            // below is shown.
            if (Globales.Sesion.GCSesion.Entornos.Abrir(cbEntorno.Get<ushort>(), true, false))
            {
                DataSetsBase.DatasetACV dataset = Globales.Sesion.GCSesion.Entornos.Get(cbEntorno.Get<ushort>());
                ((ComboBoxItem)cbEntorno.SelectedItem).ToolTip = dataset.Entorno.Descripcion;
                cbEntorno.ToolTip = dataset.Entorno.Descripcion;

                if (EsAnidable())
                {
                    // Only a nestable environment is recorded as held. EsAnidable has already
                    // released the environment when it rejects it.
                    idCargado = cbEntorno.Get<ushort>();
                    Recalcular();
                    return;
                }
            }

            MsgBox.Ver(Traductor.ResC.Cadena("Life cycle not nestable."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);

            ((ComboBoxItem)cbEntorno.SelectedItem).Foreground = System.Windows.Media.Brushes.OrangeRed;

            ((ComboBoxItem)cbEntorno.SelectedItem).IsEnabled = false;
            // The rejected item is disabled so it can't be picked again, and the selection falls
            // back to (None).
            cbEntorno.SelectedIndex = 0;
        }

        /// <summary>
        /// Walks the chain of nested environments breadth-first from the selected one, using a list
        /// as a queue. A mismatch in the climate-change standard only warns, once for each
        /// environment visited. Nesting is refused if a carbon-footprint environment would go
        /// inside one that is not, or if any environment in the chain points back to this one. For
        /// example, selected 7 points to 9 and 9 points to this environment 5, so 7 is released and
        /// false is returned.
        /// </summary>
        private bool EsAnidable()
        {
            List<ushort> entornos = [cbEntorno.Get<ushort>()];

            while (entornos.Count > 0)
            {
                DataSetsBase.DatasetACV dsa = Globales.Sesion.GCSesion.Entornos.Get(entornos[0]);

                if (dsa.Entorno.IdNormaHuellaCarbono != padre.GetDataset().Entorno.IdNormaHuellaCarbono)
                {
                    MsgBox.Ver(Traductor.ResC.Cadena("Warning: Climate change normatives are not equal."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                if (!padre.GetDataset().Entorno.HuellaDeCarbono && dsa.Entorno.HuellaDeCarbono)
                {
                    Globales.Sesion.GCSesion.Entornos.Liberar(cbEntorno.Get<ushort>(), true);

                    return false;
                }

                foreach (DataSetsBase.ACV.Elemento elemento in dsa.Elementos)
                {
                    if (elemento.SubentornoFK != null && elemento.SubentornoFK.IdEntornoApuntado != null)
                    {
                        if (elemento.SubentornoFK.IdEntornoApuntado == padre.GetDataset().Entorno.Id)
                        {
                            Globales.Sesion.GCSesion.Entornos.Liberar(cbEntorno.Get<ushort>(), true);

                            return false;
                        }

                        // Skips an id that is already waiting in the list.
                        bool existe = false;
                        foreach (ushort entorno in entornos)
                        {
                            if (entorno == elemento.SubentornoFK.IdEntornoApuntado)
                            {
                                existe = true;
                                break;
                            }
                        }
                        if (!existe)
                        {
                            entornos.Add((ushort)elemento.SubentornoFK.IdEntornoApuntado);
                        }
                    }
                }

                // Removes the environment just processed from the front of the queue.
                entornos.RemoveAt(0);
            }

            return true;
        }

        private void FcbEntorno_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Seleccionar();
        }

        #endregion

        #region Botones

        private void FbtAceptar_Click(object sender, RoutedEventArgs e)
        {
            // The fresh element copies identity and layout fields from the base data, so the save
            // sees the same element with the edited values.
            DataSetsBase.ACV.Elemento elemento = new()
            {
                Id = padre.GetDatosBase().Id,

                IdEntorno = padre.GetDatosBase().IdEntorno,

                Tipo = padre.GetDatosBase().Tipo,
                X = padre.GetDatosBase().X,
                Y = padre.GetDatosBase().Y,
                Color = padre.GetDatosBase().Color
            };

            ((BaseElementos.IBGuardable)(tabDocs.Content)).GuardarDataset(elemento);
            // With three tabs, the tab at index 1 is treated as the aggregated-data tab and
            // contributes its values too.
            if (TabControl1.Items.Count == 3)
            {
                ((BaseElementos.IBGuardable)(((TabItem)TabControl1.Items[1]).Content)).GuardarDataset(elemento);
            }
            GuardarDataset(elemento);



            // Persisting happens before any in-memory change; on failure the window stays open and
            // the base data is untouched.
            if (!PasarelaBD.CACV.GuardarElemento(elemento))
            {
                return;
            }



            ((BaseElementos.IBGuardable)(tabDocs.Content)).GuardarDataset(null);
            if (TabControl1.Items.Count == 3)
            {
                ((BaseElementos.IBGuardable)(((TabItem)TabControl1.Items[1]).Content)).GuardarDataset(null);
            }
            GuardarDataset(null);

            // Marks the dialog as accepted; Ventana_Closed keeps this value.
            Tag = true;
            Close();
        }

        private void FbtCerrar_Click(object sender, RoutedEventArgs e)
        {
            // Closing without accepting leaves Tag null, which Ventana_Closed turns into false.
            Close();
        }

        #endregion
    }
}
