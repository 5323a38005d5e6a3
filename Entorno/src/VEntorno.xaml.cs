/*
 * Lets the user edit an Entorno record in a WPF window and shows an embedded RTF template in a
 * second window. VEntorno copies the element's stages, linked tags and header fields into local
 * observable lists and controls. Edits stay in those lists until saving. The four tab controls are
 * built on Loaded. Totals are recalculated by briefly putting an unsaved Entorno, filled by the
 * units and normalization tabs, into the element's dataset, then running the impact and DQR
 * calculations through cicloVacio. Accepting builds a fresh Entorno from the controls, lists and
 * tabs, saves it with CACV and, only on success, puts it into the dataset.
 */
using System;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;
using ComplementosInterfaz;
using PasarelaBD;
using CicloVida;
using System.ComponentModel;
using GMsj;
using DataSetsBase;
using DataSetsBase.ACV;
using BaseElementos;
using BaseElementos.Documentacion;
using BaseElementos.Totales;
using Globales;

namespace Entorno
{
    using Entorno = DataSetsBase.ACV.Entorno;

    internal partial class VEntorno : Ventana, IHojaCalculos, IDisposable, IEtnGuardable
    {
        /// <summary>
        /// Supplies the stored data, the dataset, the read-only flag and the ciclo-vida event that
        /// every other member reads from.
        /// </summary>
        private readonly CEntorno elementoEntorno;  //Elemento gráfico que interactua con el
        /// <summary>
        /// Cast to both IReasignable and ICalculable in Recalcular, so the object passed in must
        /// implement both interfaces.
        /// </summary>
        private readonly object cicloVacio;
        /// <summary>
        /// Holds copies of the stored stages, so adding, renaming or deleting here leaves the
        /// stored data untouched until GuardasEtapas copies them back.
        /// </summary>
        private readonly ListaObservable<Etapa> etapas = [];
        private readonly ListaObservable<Etiqueta> etiquetas = [];
        /// <summary>
        /// Holds the tags linked to this record, as copies separate from the objects in etiquetas;
        /// EditarEtiqueta renames both sides.
        /// </summary>
        private readonly ListaObservable<Etiqueta> etiquetasEntorno = [];

        #region Constructores y Destructores
        /// <summary>
        /// cicloVacio arrives by ref but is only stored. Iniciar must run after InitializeComponent
        /// because it fills the named controls; the tabs stay empty until Ventana_Loaded.
        /// </summary>
        public VEntorno(CEntorno el, ref object cicloVacio)
            : base()
        {
            this.elementoEntorno = el;
            this.cicloVacio = cicloVacio;
            InitializeComponent();
            Iniciar();
        }

        /// <summary>
        /// Caps the stage count at 100, which keeps the smallest-free-id search in NuevaEtapa
        /// within byte range.
        /// </summary>
        private const byte MAX_ETAPAS = 100;

        bool disposed = false;
        public void Dispose()
        {
            // Dispose of the managed and unmanaged resources
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        private void Dispose(bool disposing)
        {
            // A second call does nothing, and the flag is set on both the managed and finalizer
            // paths.
            if (!disposed)
            {
                // The tab contents are null when the window never raised Loaded, so each is
                // checked before disposing.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (this.tabUnidades.Content != null)
                        ((CtlUnidades)this.tabUnidades.Content).Dispose();

                    etapas.Clear();

                    if (this.tabNormalizacion.Content != null)
                        ((CtlNormalizacion)this.tabNormalizacion.Content).Dispose();
                }
            }
            disposed = true;
        }
        #endregion

        #region Metodos IHojaCalculos

        /// <summary>
        /// With no element there is no dataset, so callers get null.
        /// </summary>
        public DatasetACV GetDataSetAire()
        {
            if (elementoEntorno == null)
                return null;
            else
                return elementoEntorno.GetDataset();
        }

        /// <summary>
        /// A missing element is treated as read-only.
        /// </summary>
        public bool GetSoloLectura()
        {
            if (elementoEntorno == null)
                return true;
            else
                return elementoEntorno.GetSoloLectura();
        }

        public EventHandler<CEvCicloVidaArgs> GetEvCicloVida()
        {
            return elementoEntorno?.GetEvCicloVida();
        }

        #endregion

        #region Metodos Privados
        /// <summary>
        /// Creates the tab controls that GuardarDataset and Recalcular later cast to IEtnGuardable,
        /// so those casts need the window to have loaded. The units tab's update event is wired to
        /// Recalcular, so unit changes refresh the totals.
        /// </summary>
        private void CargarPestañas()
        {
            this.tabTextosN.Content = new CtlTextos(elementoEntorno);
            this.tabUnidades.Content = new CtlUnidades(elementoEntorno);
            ((CtlUnidades)this.tabUnidades.Content).CogerEventoActualizado(Actualizado_Ev);
            this.tabDocs.Content = new CtlDocumentos(elementoEntorno.GetDataset());
            this.tabNormalizacion.Content = new CtlNormalizacion(elementoEntorno);
        }
        private void Iniciar()
        {
            // Copies only Id, IdEntorno and Nombre into new objects, so deletions in the grid do
            // not alter EtapaFK.
            foreach (Etapa e in elementoEntorno.GetDatos().EtapaFK)
                etapas.Add(new Etapa() { Id = e.Id, IdEntorno = e.IdEntorno, Nombre = e.Nombre });

            dgEtapas.Items.SortDescriptions.Add(new SortDescription("Nombre", ListSortDirection.Ascending));
            dgEtapas.DataContext = etapas;

            Entorno elem = elementoEntorno.GetDatos();
            txtVersion.Content = elem.Version.ToString();
            // FechaACV is nullable; a null date leaves the text null and the picker empty.
            txtFecha.Text = elem.FechaACV?.ToShortDateString();
            txtFecha.SelectedDate = elem.FechaACV;
            txtFechaModif.Content = elem.FechaModificacion.ToString();
            txtAutor.Text = elem.Autor;
            txtNombre.Text = elem.Nombre;
            txtDescripcion.Text = elem.Descripcion;

            List<Etiqueta> etqs = [];
            // etiquetas is replaced by the read tags only when the read succeeds; otherwise the
            // combo list stays empty and linked tags take their names from EtiquetaNav below.
            if (Sesion.Entornos.CEntornos.LeerEtiquetas(etqs))
                etiquetas.Set(etqs);

            this.cbEtiqueta1.Items.SortDescriptions.Add(new SortDescription("Nombre", ListSortDirection.Ascending));
            this.cbEtiqueta1.DataContext = etiquetas;

            // Each linked tag takes its name from the tags just read. When no tag there has that
            // id, the name comes from the link's own tag, so a save keeps the link by name.
            foreach (Entorno2Etiqueta e2e in elem.EntornoACVEtiquetaFK)
                etiquetasEntorno.Add(new Etiqueta() { Id = e2e.IdEtiqueta, Nombre = (etqs.Find(x => x.Id == e2e.IdEtiqueta) ?? e2e.EtiquetaNav)?.Nombre ?? string.Empty });

            this.lbEtiquetas.Items.SortDescriptions.Add(new SortDescription("Nombre", ListSortDirection.Ascending));
            this.lbEtiquetas.DataContext = etiquetasEntorno;

            // Only the rename and accept buttons are hidden; the lists can still be edited
            // locally, but nothing is saved without btAceptar.
            if (elementoEntorno.GetSoloLectura())
            {
                btRenombrarEtiqueta.Visibility = Visibility.Hidden;
                btRenombrar.Visibility = Visibility.Hidden;
                btAceptar.Visibility = Visibility.Hidden;
            }

            ctlTotal.SoloHC = elem.HuellaDeCarbono;

            // At this point the tabs are not loaded yet, so Recalcular takes its stored-data
            // branch.
            Recalcular();
        }

        public bool GuardarDataset(Entorno entorno)
        {
            // A blank name blocks saving silently, and the window stays open.
            if (txtNombre.Text.Trim().Length == 0) return false;

            // The parameter is overwritten with a new object, so the caller's reference is
            // unchanged. Fields with no control, such as Version, Visible and IdEntornoBase, are
            // copied from the stored data, and FechaModificacion is stamped with the current time.
            entorno = new()
            {
                Id = elementoEntorno.GetDatos().Id,
                Autor = txtAutor.Text.Trim(),
                Descripcion = txtDescripcion.Text.Trim(),
                FechaACV = txtFecha.SelectedDate,
                FechaModificacion = DateTime.Now,
                HuellaDeCarbono = elementoEntorno.GetDatos().HuellaDeCarbono,
                IdEntornoBase = elementoEntorno.GetDatos().IdEntornoBase,
                Importar = false,
                Nombre = txtNombre.Text.Trim(),
                Version = elementoEntorno.GetDatos().Version,
                Visible = elementoEntorno.GetDatos().Visible
            };

            // Tags and stages are written first, then each tab adds its own part to the same
            // object before the database save sees it.
            GuardarEtiquetas(entorno);
            GuardasEtapas(entorno);

            ((IEtnGuardable)this.tabTextosN.Content).GuardarDataset(entorno);
            ((IEtnGuardable)this.tabUnidades.Content).GuardarDataset(entorno);
            ((IEtnGuardable)this.tabDocs.Content).GuardarDataset(entorno);
            ((IEtnGuardable)this.tabNormalizacion.Content).GuardarDataset(entorno);

            // On a failed save the dataset keeps its previous Entorno.
            if (!CACV.GuardarElementoEntorno(entorno)) return false;

            elementoEntorno.GetDataset().Entorno = entorno;

            return true;
        }

        private void Recalcular()
        {
            // Before the units tab has loaded there are no unsaved unit or normalization edits, so
            // the totals come straight from the stored record.
            if (!this.tabUnidades.IsLoaded)
            {
                CResultado res = new();
                ((IReasignable)cicloVacio).AsignarCicloVida(elementoEntorno.GetDatos().Id);
                ((ICalculable)cicloVacio).CalcularImpactos(ref res, ctlTotal.Metodo);
                // DQR is taken while the cycle is still assigned; DesasignarCicloVida follows both
                // calculations.
                double dqr = ((ICalculable)cicloVacio).CalcularDQR();
                ((IReasignable)cicloVacio).DesasignarCicloVida();
                ctlTotal.SetTotales(res, dqr, elementoEntorno.GetDataset());
                return;
            }
            /////////////////////////////////////////////////////////////////
            ////Guarda los datos provisionalmente para recalcular los totales
            /////////////////////////////////////////////////////////////////
            Entorno entorno = new()
            {
                Id = elementoEntorno.GetDatos().Id,
                HuellaDeCarbono = elementoEntorno.GetDatos().HuellaDeCarbono,
                IdEntornoBase = elementoEntorno.GetDatos().IdEntornoBase,
            };

            ((IEtnGuardable)tabUnidades.Content).GuardarDataset(entorno);
            ((IEtnGuardable)tabNormalizacion.Content).GuardarDataset(entorno);

            /////////////////////////////////////////////////////////////////
            ////Guarda los datos provisionalmente en el ataset del Elemento
            ////Realiza los cálculos y al finalizar actualiza el dataset
            /////////////////////////////////////////////////////////////////
            Entorno entornoAntiguo = elementoEntorno.GetDataset().Entorno;
            // The calculation reads the dataset's Entorno, so the provisional object with the
            // tabs' current units and normalization is put in its place for the run.
            elementoEntorno.GetDataset().Entorno = entorno;

            CResultado res2 = new();
            ((IReasignable)cicloVacio).AsignarCicloVida(elementoEntorno.GetDatos().Id);
            ((ICalculable)cicloVacio).CalcularImpactos(ref res2, ctlTotal.Metodo);
            double dqr2 = ((ICalculable)cicloVacio).CalcularDQR();
            ((IReasignable)cicloVacio).DesasignarCicloVida();
            ctlTotal.SetTotales(res2, dqr2, elementoEntorno.GetDataset());

            // Restores the stored Entorno so the provisional values never outlive the calculation.
            elementoEntorno.GetDataset().Entorno = entornoAntiguo;
        }
        private void AñadirEtiqueta()
        {
            string nombre = cbEtiqueta1.Text.Trim();
            if (nombre.Length == 0) return;

            // Names are matched with EsIgual against the combo list, so typing an existing name
            // reuses that tag and its Id.
            Etiqueta etq = etiquetas.FirstOrDefault(x => x.Nombre.EsIgual(nombre));
            if (etq == null)
            {
                // An unknown name becomes a new tag with Id ushort.MaxValue and is added to the
                // combo list. Several new tags therefore share that Id and are told apart only by
                // name, which GuardarEtiquetas carries in EtiquetaNav.
                etq = new Etiqueta() { Id = ushort.MaxValue, Nombre = nombre };
                etiquetas.Add(etq);
            }

            // A name already linked is not linked twice; the linked entry is a copy, not the combo
            // object.
            if (!etiquetasEntorno.Any(x => x.Nombre.EsIgual(nombre)))
                etiquetasEntorno.Add(new Etiqueta() { Id = etq.Id, Nombre = etq.Nombre });
        }
        private void EditarEtiqueta()
        {
            if (cbEtiqueta1.SelectedItem != null)
            {
                // The old name is kept because the linked copy is a different object and can only
                // be found by its former name, matched with == here.
                string antiguo = ((Etiqueta)cbEtiqueta1.SelectedItem).Nombre;
                Window v = new VCambiarEtiqueta((Etiqueta)cbEtiqueta1.SelectedItem);
                v.Owner = this;
                if (v.ShowDialog() ?? false)
                {
                    Etiqueta etq = (Etiqueta)cbEtiqueta1.SelectedItem;
                    etq.ActualizarItem();

                    Etiqueta ent = etiquetasEntorno.FirstOrDefault(x => x.Nombre == antiguo);
                    if (ent != null)
                    {
                        ent.Nombre = etq.Nombre;
                        ent.ActualizarItem();
                    }
                }
            }
        }
        private void GuardarEtiquetas(Entorno entorno)
        {
            // Rebuilds the link list from etiquetasEntorno alone, so tags removed in the list box
            // are dropped from the saved record.
            entorno.EntornoACVEtiquetaFK?.Clear();

            entorno.EntornoACVEtiquetaFK = new List<Entorno2Etiqueta>();

            foreach (Etiqueta etq in etiquetasEntorno)
                entorno.EntornoACVEtiquetaFK.Add(new Entorno2Etiqueta()
                {
                    IdEntorno = entorno.Id,
                    IdEtiqueta = etq.Id,
                    EtiquetaNav = new Etiqueta() { Id = etq.Id, Nombre = etq.Nombre }
                });
        }
        private void BorrarEtapa()
        {
            // With nothing selected, the delete menu item is disabled instead of acting.
            if (dgEtapas.SelectedItems.Count == 0)
            {
                mnEliminar.IsEnabled = false;
                return;
            }

            List<string> noBorrar = [];

            // For each selected stage, only the first element using it is recorded before break.
            // If elements X and Y both use stage A, only X is listed. The message lists element
            // names, not stage names.
            foreach (Etapa ei in dgEtapas.SelectedItems)
            {
                foreach (Elemento re in elementoEntorno.GetDataset().Elementos)
                {
                    if (re.IdEtapa is not null && re.IdEtapa == ei.Id)
                    {
                        if (!noBorrar.Contains(re.Nombre))
                            noBorrar.Add(re.Nombre);
                        break;
                    }
                }
            }

            // If any selected stage is in use, none of the selection is deleted.
            if (noBorrar.Count > 0)
            {
                noBorrar.Sort();
                MsgBox.Ver(Traductor.ResC.CadenaV("sf149") + " " + Traductor.ResC.Cadena("in use. You cannot delete it.") + "\n\n" + string.Join("\n", noBorrar), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
            {
                // Removing an item from the bound collection drops it from SelectedItems, so index
                // 0 always points at the next selected stage.
                while (dgEtapas.SelectedItems.Count > 0)
                    etapas.Remove((Etapa)dgEtapas.SelectedItems[0]);
            }
        }
        private void NuevaEtapa()
        {
            string nombre = txtEtapa.Text.Trim();

            // Blank names and a full list of MAX_ETAPAS stages are ignored without a message.
            if (nombre.Length == 0 || etapas.Count >= MAX_ETAPAS) return;

            if (etapas.Any(x => x.Nombre.EsIgual(nombre))) return;

            // Finds the smallest unused id by walking ids in ascending order. With ids 0, 1, 3, id
            // reaches 2, meets 3 and stops at 2. With ids 0, 1, 2 it ends at 3.
            byte id = 0;
            foreach (Etapa e in etapas.OrderBy(x => x.Id))
            {
                if (id < e.Id) break;
                id++;
            }

            Etapa newItem = new()
            {
                Id = id,
                IdEntorno = elementoEntorno.GetDatos().Id,
                Nombre = nombre
            };

            // id grows at most once per existing stage, so it never exceeds Count and the Insert
            // index is in range. The grid shows stages sorted by name anyway.
            etapas.Insert(id, newItem);
            dgEtapas.SelectedItem = newItem;
        }
        private void RenombrarEtapa()
        {
            // Renaming needs exactly one selected stage.
            if (dgEtapas.SelectedItems.Count != 1) return;

            string nombre = txtEtapa.Text.Trim();

            // A name already used by any stage, including the selected one, is rejected.
            if (nombre.Length == 0 || etapas.Any(x => x.Nombre.EsIgual(nombre))) return;

            ((Etapa)dgEtapas.SelectedItem).Nombre = nombre;
            ((Etapa)dgEtapas.SelectedItem).ActualizarItem();
        }
        private void GuardasEtapas(Entorno entorno)
        {
            // Like GuardarEtiquetas, this replaces the list with copies of the local stages, so
            // stages deleted here are absent from the saved record.
            if (entorno.EtapaFK is not null)
                entorno.EtapaFK.Clear();

            entorno.EtapaFK = [];

            foreach (Etapa etapa in etapas)
                entorno.EtapaFK.Add(new Etapa()
                {
                    Id = etapa.Id,
                    IdEntorno = etapa.IdEntorno,
                    Nombre = etapa.Nombre
                });
        }
        #endregion

        #region Manejadores de eventos
        private void Ventana_Loaded(object sender, RoutedEventArgs e)
        {
            CargarPestañas();
        }
        /// <summary>
        /// null is passed because GuardarDataset builds its own Entorno; the window closes with
        /// DialogResult true only after a successful save.
        /// </summary>
        private void FbtAceptar_Click(object sender, RoutedEventArgs e)
        {
            if (GuardarDataset(null))
            {
                DialogResult = true;
                Close();
            }
        }
        /// <summary>
        /// Raised by the units tab after a change, so the totals follow unsaved unit edits.
        /// </summary>
        private void Actualizado_Ev(object sender, EventArgs e)
        {
            Recalcular();
        }
        private void Button_AñadirHashtag_Click(object sender, RoutedEventArgs e)
        {
            AñadirEtiqueta();
        }
        private void Button_EditarHashtag_Click(object sender, RoutedEventArgs e)
        {
            EditarEtiqueta();
        }
        private void MnEliminarEtiqueta_Click(object sender, RoutedEventArgs e)
        {
            // Same removal loop as BorrarEtapa; it only unlinks the tags, which remain in the
            // combo list.
            while (lbEtiquetas.SelectedItems.Count > 0)
                etiquetasEntorno.Remove((Etiqueta)lbEtiquetas.SelectedItems[0]);
        }
        private void FmnNueva_Click(object sender, RoutedEventArgs e)
        {
            NuevaEtapa();
        }
        private void FmnEliminar_Click(object sender, RoutedEventArgs e)
        {
            BorrarEtapa();
        }
        private void FbtRenombrar_Click(object sender, RoutedEventArgs e)
        {
            RenombrarEtapa();
        }
        #endregion
    }

    internal partial class VVerPlantilla : Ventana
    {
        /// <summary>
        /// Shows a read-only view of an RTF file embedded in the assembly under
        /// "Entorno.Resources." plus the given file name, in the fDoc viewer with the given title.
        /// </summary>
        public VVerPlantilla(string archivo, string titulo)
        {
            InitializeComponent();

            FlowDocument doc = new();

            // GetManifestResourceStream returns null when no embedded resource has that name.
            System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Entorno.Resources." + archivo);

            TextRange range = new(doc.ContentStart, doc.ContentEnd);
            // The range spans the new empty document, so loading the RTF fills the whole document.
            range.Load(stream, DataFormats.Rtf);

            fDoc.Document = doc;

            Title = titulo;
        }
    }
}
