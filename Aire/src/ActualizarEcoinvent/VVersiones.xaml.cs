/*
 * Upgrades the active life-cycle environment to a chosen installed ecoinvent version by building a
 * renamed copy of it, remapping its ecoinvent flows through a correspondence database, and
 * activating the copy. The constructor fills the version combo; Button_Click locks the window and
 * hands the active dataset to ActualizarEcoinvent, which creates and copies the environment, runs
 * Procesar on a worker thread, saves and activates. Procesar steps through the listed versions
 * before the selected one; flows with a correspondence get new units, scaled quantities and a new
 * id, and flows without one become datagrid rows. The terminado flag blocks closing while work
 * runs, and IdNuevo drives DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Aire.VentanaPrincipal;
using CicloVida;
using ComplementosInterfaz;
using DataSetsBase.Ecoinvent;
using GEnums;
using GMsj;
using static Globales.Fuentes;
using static Globales.Sesion;
using static Globales.Unidades;
using InternalUnidades;
using PasarelaBD;
using DataSetsBase;
using DataSetsBase.ACV;
using Traductor;
using VersionEcoinvent = GEnums.VersionEcoinvent;

namespace Aire.ActualizarEcoinvent
{
    internal partial class VVersiones : Ventana
    {
        /// <summary>
        /// Id of the environment created by a successful upgrade; stays null otherwise, and
        /// BtCancelar_Click returns a true DialogResult only when it is set.
        /// </summary>
        public ushort? IdNuevo { get; set; }

        /// <summary>
        /// Life cycle whose dataset resolves parameter-bound quantities (the Idt* fields) to plain
        /// numbers before they are scaled or converted.
        /// </summary>
        private readonly CCicloVida cva;

        /// <summary>
        /// Taken from Owner on each start click, so the owner must be a MainWindow or the cast
        /// throws.
        /// </summary>
        private MainWindow parent;

        public VVersiones(CCicloVida cva)
        {
            // Starts true so the window can be closed before any upgrade is started.
            terminado = true;
            InitializeComponent();
            this.cva = cva;

            dg.DataContext = datos;
            dg.ClipboardCopyMode = DataGridClipboardCopyMode.IncludeHeader;

            if (GCSesion.LicenciaConEcoinvent())
            {
                // Starts at index 1, so the first listed entry is never offered; only versions
                // whose ecoinvent data is present are added, keyed by their uint value.
                for (byte i = 1; i < VersionEcoinvent.GetLista().Length; i++)
                {
                    if (GCFuentes.Ecoinvent.TieneEcoinvent(VersionEcoinvent.GetLista()[i], out _))
                    {
                        uint v = VersionEcoinvent.GetLista()[i];
                        // The version goes into the upper 32 bits of a 64-bit id with 1 in the
                        // lower bits before GetTxtVersion formats it; Button_Click later turns
                        // this label into the name suffix.
                        cbVersiones.AñadirItem(v, $"v. {VersionEcoinvent.GetTxtVersion(((ulong)v << 32) + 1)}");
                    }
                }

                // The start button is enabled only if at least one version was added.
                if (cbVersiones.Items.Count > 0)
                {
                    cbVersiones.SelectedIndex = 0;
                    btInicio.IsEnabled = true;
                }
            }
        }

        private bool terminado;

        private readonly ObservableCollection<ModeloDatagrid> datos = [];


        /// <summary>
        /// Cancels closing while terminado is false, that is, while an upgrade is in progress.
        /// </summary>
        private void Ventana_Closing(object sender, CancelEventArgs e)
        {
            if (!terminado)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true only when the copy was created, processed, saved and activated. Requires
        /// ecocvt.db under dbdata relative to the working directory. Once CEntornos.Nuevo has
        /// created the environment, any later failure falls through to the cleanup at the end,
        /// which deletes it and gives the environment quota back.
        /// </summary>
        private async Task<bool> ActualizarEcoinvent(DatasetACV acv, string eco)
        {
            if (!GCSesion.ComprobarLimiteEntornos())
            {
                return false;
            }

            if (!File.Exists(Path.Combine([".", "dbdata", "ecocvt.db"])))
            {
                return false;
            }

            ushort? id = null;

            if (CEntornos.Nuevo(ref id, acv.Entorno.HuellaDeCarbono))
            {
                // The quota is taken only after creation succeeds, so a refusal here just deletes
                // the new environment with nothing to give back.
                if (!GCSesion.ReducirLimiteEntornos(1))
                {
                    CEntornos.Borrar(id.Value);
                    return false;
                }
                string nom = acv.Entorno.Nombre;
                // Keeps the name at most 255 characters: with a 9-character suffix and a
                // 260-character name, the name is cut to 243 characters plus "...", giving 246 + 9
                // = 255.
                if (nom.Length + eco.Length > 255)
                {
                    nom = $"{nom.AsSpan(0, 255 - eco.Length - 3)}...";
                }

                nom += eco;

                if (CEntornos.CrearCopia(acv.Entorno.Id, id.Value, nom))
                {
                    if (GCSesion.Entornos.Abrir(id.Value, false, false))
                    {
                        DatasetACV dsa = GCSesion.Entornos.Get(id.Value);

                        // Procesar runs on the thread pool; it reaches the combo and the grid
                        // through Dispatcher.Invoke, which works because this method awaits
                        // instead of blocking the UI thread.
                        bool ok = await Task.Run(() => Procesar(dsa));
                        if (ok)
                        {
                            ok = CEntornos.ActualizarEcoinvent(dsa);
                        }

                        // The opened environment is released whether or not processing and saving
                        // succeeded, and before activation is attempted.
                        GCSesion.Entornos.Liberar(id.Value, false);

                        if (ok)
                        {
                            ok = CEntornos.Activar([id.Value]);
                        }

                        if (ok)
                        {
                            // The count shown is the number of grid rows, one per flow that had no
                            // correspondence.
                            MsgBox.Ver($"{UILocal.Cadena<App>("Upgrade finished")}\n\n({dg.Items.Count}) {UILocal.Cadena<App>("sf374")}", "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
                            IdNuevo = id.Value;

                            return true;
                        }
                    }
                }

                // Reached on every failure after creation: the copy is deleted and
                // ReducirLimiteEntornos(-1) returns the quota taken earlier.
                CEntornos.Borrar(id.Value);
                GCSesion.ReducirLimiteEntornos(-1);
            }

            return false;
        }

        /// <summary>
        /// Returns false only when the correspondence database fails its check, after showing the
        /// error. Otherwise it edits flows of dsa in place and finally replaces dsa.Elementos with
        /// one element holding just the remapped flows.
        /// </summary>
        private bool Procesar(DatasetACV dsa)
        {
            using DBContext dbc = new();
            try
            {
                dbc.Check();
            }
            catch (Exception e)
            {
                MsgBox.Ver(e.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // Indexed by (int)eco.Fuente, so this order must match the values of that enum.
            string[] fuentes = ["APOS", "Consequential", "Cut-off", "EN15804"];
            List<FlujoEcoinvent> lfe = [];
            List<FlujoEcoinventAgregado> lfea = [];

            // Walks the listed versions in order and stops at the selected one, which is not
            // itself processed. Because a mapped flow takes its new id, a later pass can map it
            // again, so ids can move forward one listed version at a time.
            foreach (uint v in VersionEcoinvent.GetLista())
            {
                // Read through the dispatcher because this runs off the UI thread.
                if (v == Dispatcher.Invoke(cbVersiones.Get<uint>))
                {
                    break;
                }

                foreach (Elemento el in dsa.Elementos)
                {
                    if (el.FlujoEcoinventFK != null)
                    {
                        // Ids of flows already reported as unmatched in this element during this
                        // pass, so the same flow id yields one grid row here.
                        List<ushort> idf = [];
                        foreach (FlujoEcoinvent er in el.FlujoEcoinventFK)
                        {
                            if (!idf.Contains(er.Id) && VersionEcoinvent.GetVersion(er.IdEcoinvent) <= v)
                            {
                                // A null result means the id has no correspondence; the flow is
                                // listed for the user and left unchanged.
                                Correspondencia crp = dbc.Get(er.IdEcoinvent);
                                if (crp == null)
                                {
                                    DataSetsBase.Ecoinvent.Ecoinvent eco = GCFuentes.Ecoinvent.GetDatos(er.IdEcoinvent);
                                    // Rows are added on the UI thread because datos is bound to
                                    // the grid.
                                    Dispatcher.Invoke(() => datos.Add(new ModeloDatagrid { Elemento = el.Nombre, Pestaña = "Ecoinvent", Nombre = er.Nombre, Dataset = eco.Nombre, Modelo = fuentes[(int)eco.Fuente], Ubicacion = GCFuentes.Ecoinvent.GetUbicaciones().Find(x => x.Id == eco.IdUbicacion).Nombre, ProdRef = eco.ProductoReferencia }));
                                    idf.Add(er.Id);
                                }
                                else
                                {
                                    /*Hay que convertir unidades si la cantidad base en applicatión
                                     ha cambiado.
                                     1000 kg
                                     => Cantidad transformada: 1000
                                     => Unidad vieja base: 1000
                                     => Unidad nueva base: 1

                                     1 kg
                                     => Cantidad transformada: 1
                                     => Unidad vieja base: 1
                                     => Unidad nueva base: 0.001
                                     */
                                    ConvertirUnidades(er, crp);

                                    // A parameter-bound quantity is first resolved and detached so
                                    // the factor applies to a plain number: 5 with factor 0.5
                                    // becomes 2.5.
                                    if (crp.Factor != 1)
                                    {
                                        if (er.IdtCantidad != null)
                                        {
                                            er.Cantidad = cva.GetDataset().GetValor(er.Cantidad, er.IdtCantidad);
                                            er.IdtCantidad = null;
                                        }

                                        er.Cantidad *= (double)crp.Factor;
                                    }

                                    // The same flow object can be queued again in later passes;
                                    // the merge after the loop keeps one entry for it.
                                    er.IdEcoinvent = crp.IdNueva;
                                    lfe.Add(er);
                                }
                            }
                        }
                    }
                }

                foreach (Elemento el in dsa.Elementos)
                {
                    if (el.FlujoEcoinventAgregadoFK != null)
                    {
                        // Same role as idf, for aggregated flows.
                        List<ushort> ids = [];
                        foreach (FlujoEcoinventAgregado f in el.FlujoEcoinventAgregadoFK)
                        {
                            if (!ids.Contains(f.Id))
                            {
                                // Aggregated flows without a base id are never remapped or
                                // reported.
                                if (f.IdEcoinventBase != null)
                                {
                                    if (VersionEcoinvent.GetVersion(f.IdEcoinventBase.Value) <= v)
                                    {
                                        Correspondencia crp = dbc.Get(f.IdEcoinventBase.Value);
                                        if (crp == null)
                                        {
                                            DataSetsBase.Ecoinvent.Ecoinvent eco = GCFuentes.Ecoinvent.GetDatos(f.IdEcoinventBase.Value);
                                            Dispatcher.Invoke(() => datos.Add(new ModeloDatagrid { Elemento = el.Nombre, Pestaña = UILocal.Cadena<App>("sf377"), Dataset = eco.Nombre, Modelo = fuentes[(int)eco.Fuente], Ubicacion = GCFuentes.Ecoinvent.GetUbicaciones().Find(x => x.Id == eco.IdUbicacion).Nombre, ProdRef = eco.ProductoReferencia }));
                                            ids.Add(f.Id);
                                        }
                                        else
                                        {
                                            /*Hay que convertir unidades si la cantidad base en applicatión
                                     ha cambiado.
                                     1000 kg
                                     => Cantidad transformada: 1000
                                     => Unidad vieja base: 1000
                                     => Unidad nueva base: 1

                                     1 kg
                                     => Cantidad transformada: 1
                                     => Unidad vieja base: 1
                                     => Unidad nueva base: 0.001
                                     */
                                            ConvertirUnidadesAgregado(f, crp);

                                            if (crp.Factor != 1)
                                            {
                                                if (f.IdtCantidad != null)
                                                {
                                                    f.Cantidad = cva.GetDataset().GetValor(f.Cantidad, f.IdtCantidad);
                                                    f.IdtCantidad = null;
                                                }

                                                f.Cantidad *= (double)crp.Factor;
                                            }

                                            f.IdEcoinventBase = crp.IdNueva;
                                            // Aggregated flows also take the new primary and
                                            // secondary unit ids from the correspondence.
                                            f.IduElementoAgregado = crp.IduParaNueva;
                                            f.IduElementoAgregado2 = crp.IduPara2Nueva;
                                            lfea.Add(f);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // After this the dataset saved by CEntornos.ActualizarEcoinvent holds only remapped
            // flows, grouped under one new Elemento.
            dsa.Elementos.Clear();

            Elemento elem = new()
            {
                FlujoEcoinventAgregadoFK = new List<FlujoEcoinventAgregado>(),
                FlujoEcoinventFK = new List<FlujoEcoinvent>()
            };
            foreach (FlujoEcoinvent er in lfe)
            {
                // IndexOf uses the flow's equality, so a flow queued in several passes ends up
                // once, holding its last queued object.
                int i = ((List<FlujoEcoinvent>)elem.FlujoEcoinventFK).IndexOf(er);
                if (i == -1)
                {
                    elem.FlujoEcoinventFK.Add(er);
                }
                else
                {
                    ((List<FlujoEcoinvent>)elem.FlujoEcoinventFK)[i] = er;
                }
            }

            foreach (FlujoEcoinventAgregado er in lfea)
            {
                int i = ((List<FlujoEcoinventAgregado>)elem.FlujoEcoinventAgregadoFK).IndexOf(er);
                if (i == -1)
                {
                    elem.FlujoEcoinventAgregadoFK.Add(er);
                }
                else
                {
                    ((List<FlujoEcoinventAgregado>)elem.FlujoEcoinventAgregadoFK)[i] = er;
                }
            }

            dsa.Elementos.Add(elem);

            return true;
        }

        /// <summary>
        /// Aligns the flow's quantities with the correspondence's units in two steps, secondary
        /// (Cantidad2) first, then primary. Each step acts only when the old and new units map to
        /// different SI unit ids; a null secondary unit is compared as id 0.
        /// </summary>
        private void ConvertirUnidades(FlujoEcoinvent er, Correspondencia crp)
        {
            ISeccionElemento s = er;

            if (GCUnidades.GetIdUnidadSI(crp.IduPara2Antigua ?? 0) != GCUnidades.GetIdUnidadSI(crp.IduPara2Nueva ?? 0))
            {
                // No old secondary unit: the flow gets a secondary quantity of 1 in the new unit.
                if (crp.IduPara2Antigua == null)
                {
                    s.Cantidad2 = 1;
                    s.IduCantidad2 = crp.IduPara2Nueva;
                }
                else
                {
                    if (s.IdtCantidad2 != null)
                    {
                        s.Cantidad2 = cva.GetDataset().GetValor(s.Cantidad2.Value, s.IdtCantidad2);
                        s.IdtCantidad2 = null;
                    }

                    // Expresses the secondary quantity in the old correspondence unit by going
                    // through SI; this branch needs IduCantidad2 and Cantidad2 to be set.
                    s.Cantidad2 = GCUnidades.ConvertirSIaUnidad(crp.IduPara2Antigua.Value, GCUnidades.ConvertirSI(s.IduCantidad2.Value, s.Cantidad2.Value));

                    if (s.IdtCantidad != null)
                    {
                        s.Cantidad = cva.GetDataset().GetValor(s.Cantidad, s.IdtCantidad);
                        s.IdtCantidad = null;
                    }

                    // Folds the secondary amount into the primary: 3 with a secondary of 2 becomes
                    // 6, after which the secondary is either removed or reset to 1 in the new
                    // unit.
                    s.Cantidad = s.Cantidad * s.Cantidad2.Value;

                    if (crp.IduPara2Nueva == null)
                    {
                        s.IduCantidad2 = null;
                        s.Cantidad2 = null;
                        s.IdtCantidad2 = null;
                    }
                    else
                    {
                        s.Cantidad2 = 1;
                        s.IduCantidad2 = crp.IduPara2Nueva;
                    }
                }
            }

            // The number is converted from the flow's own unit into the old correspondence unit,
            // then relabelled with the new unit id without further conversion.
            if (GCUnidades.GetIdUnidadSI(crp.IduParaAntigua) != GCUnidades.GetIdUnidadSI(crp.IduParaNueva))
            {
                if (s.IdtCantidad != null)
                {
                    s.Cantidad = cva.GetDataset().GetValor(s.Cantidad, s.IdtCantidad);
                    s.IdtCantidad = null;
                }

                s.Cantidad = GCUnidades.ConvertirSIaUnidad(crp.IduParaAntigua, GCUnidades.ConvertirSI(s.IduCantidad, s.Cantidad));
                s.IduCantidad = crp.IduParaNueva;
            }
        }

        /// <summary>
        /// Same conversion as ConvertirUnidades for aggregated flows, through the shared
        /// ISeccionElemento view; a change here belongs in both methods.
        /// </summary>
        private void ConvertirUnidadesAgregado(FlujoEcoinventAgregado er, Correspondencia crp)
        {
            ISeccionElemento s = er;

            if (GCUnidades.GetIdUnidadSI(crp.IduPara2Antigua ?? 0) != GCUnidades.GetIdUnidadSI(crp.IduPara2Nueva ?? 0))
            {
                if (crp.IduPara2Antigua == null)
                {
                    s.Cantidad2 = 1;
                    s.IduCantidad2 = crp.IduPara2Nueva;
                }
                else
                {
                    if (s.IdtCantidad2 != null)
                    {
                        s.Cantidad2 = cva.GetDataset().GetValor(s.Cantidad2.Value, s.IdtCantidad2);
                        s.IdtCantidad2 = null;
                    }

                    s.Cantidad2 = GCUnidades.ConvertirSIaUnidad(crp.IduPara2Antigua.Value, GCUnidades.ConvertirSI(s.IduCantidad2.Value, s.Cantidad2.Value));

                    if (s.IdtCantidad != null)
                    {
                        s.Cantidad = cva.GetDataset().GetValor(s.Cantidad, s.IdtCantidad);
                        s.IdtCantidad = null;
                    }

                    s.Cantidad = s.Cantidad * s.Cantidad2.Value;

                    if (crp.IduPara2Nueva == null)
                    {
                        s.IduCantidad2 = null;
                        s.Cantidad2 = null;
                        s.IdtCantidad2 = null;
                    }
                    else
                    {
                        s.Cantidad2 = 1;
                        s.IduCantidad2 = crp.IduPara2Nueva;
                    }
                }
            }

            if (GCUnidades.GetIdUnidadSI(crp.IduParaAntigua) != GCUnidades.GetIdUnidadSI(crp.IduParaNueva))
            {
                if (s.IdtCantidad != null)
                {
                    s.Cantidad = cva.GetDataset().GetValor(s.Cantidad, s.IdtCantidad);
                    s.IdtCantidad = null;
                }

                s.Cantidad = GCUnidades.ConvertirSIaUnidad(crp.IduParaAntigua, GCUnidades.ConvertirSI(s.IduCantidad, s.Cantidad));
                s.IduCantidad = crp.IduParaNueva;
            }
        }

        /// <summary>
        /// Locks every control and sets terminado to false so the window cannot close mid-upgrade.
        /// The suffix swaps each 'v' of the combo label for 'e' and wraps it in braces, so "v. X"
        /// becomes " {e. X}".
        /// </summary>
        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            if (cbVersiones.SelectedIndex == -1)
            {
                return;
            }

            parent = (MainWindow)Owner;

            btInicio.IsEnabled = false;
            cbVersiones.IsEnabled = false;
            btCancelar.IsEnabled = false;
            terminado = false;

            DatasetACV acv = parent.ctlEntornos.GetCicloVidaActivo().GetDataset();
            string version = " {" + cbVersiones.GetNombreItem().Replace('v', 'e') + "}";

            if (await ActualizarEcoinvent(acv, version))
            {
                // On success the grid is selected for copying with headers; with no unmatched
                // flows the window closes at once with a true DialogResult.
                btCancelar.Content = UILocal.Cadena<App>("sf85");
                dg.SelectAll();
                if (dg.Items.Count == 0)
                {
                    terminado = true;
                    BtCancelar_Click(null, null);
                }
            }
            else
            {
                // On failure the start button and combo come back so another version can be tried.
                btInicio.IsEnabled = true;
                cbVersiones.IsEnabled = true;
            }



            // Runs after either outcome, so the window can always be closed once the upgrade
            // returns.
            btCancelar.IsEnabled = true;
            terminado = true;
        }

        private void BtCancelar_Click(object sender, RoutedEventArgs e)
        {
            // True only when an upgrade produced a new environment.
            DialogResult = IdNuevo != null;
            Close();
        }

        /// <summary>
        /// One grid row per unmatched flow; Nombre stays empty for aggregated flows.
        /// </summary>
        private class ModeloDatagrid
        {
            public string Elemento { get; set; }
            public string Pestaña { get; set; }
            public string Nombre { get; set; }
            public string Dataset { get; set; }
            public string Modelo { get; set; }
            public string Ubicacion { get; set; }
            public string ProdRef { get; set; }
        }
    }
}
