/*
 * A user control for editing an environment's units, in two parts: user-defined units, and unit
 * equivalences that link a functional-unit quantity to an amount of a chosen unit. The constructor
 * copies both lists out of the CEntorno data into observable lists bound to the grids. The add,
 * modify, rename and delete handlers work only on these copies. GuardarDataset later writes the
 * copies back into a DataSets entity. The unit combo is rebuilt whenever the user-unit list
 * changes, so both grids and the combo read the same in-memory state. EvActualizado tells the
 * handler passed to CogerEventoActualizado that an equivalence changed.
 */
using BaseElementos;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using Globales;
using static Globales.Unidades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Traductor;

namespace Entorno
{
    /// <summary>
    /// Lógica de interacción para CtlUnidades.xaml
    /// </summary>
    internal partial class CtlUnidades : System.Windows.Controls.UserControl, IDisposable, IEtnGuardable
    {
        /// <summary>
        /// Raised when row 0's functional-unit quantity or a modified equivalence changes; the
        /// subscriber is supplied through CogerEventoActualizado.
        /// </summary>
        private event EventHandler EvActualizado;
        private readonly CEntorno elemento;
        /// <summary>
        /// Remembers the handler given to CogerEventoActualizado so Dispose can detach it from
        /// EvActualizado.
        /// </summary>
        private EventHandler evCogido;
        private bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Detaches the stored handler and empties both bound lists, and does so only once;
        /// disposed is set even when called with disposing false.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed) 
            {
                if (disposing) 
                {
                    if (evCogido != null)
                    {
                        this.EvActualizado-= evCogido;
                    }
                    CtlUnidadesDS.Clear();
                    datosUU.Clear();
                }
            }
            disposed = true;
        }
        /// <summary>
        /// Rows of the equivalence grid. Index 0 holds the functional-unit quantity edited through
        /// TextBoxUFEntorno rather than through the grid.
        /// </summary>
        private readonly ListaObservable<CtlUnidadesDS> CtlUnidadesDS = new ListaObservable<CtlUnidadesDS>();
        /// <summary>
        /// Copies of the user-defined units shown in dgUnidades; they are written back only by
        /// GuardarDataset.
        /// </summary>
        private readonly ListaObservable<UnidadUsuario> datosUU = new ListaObservable<UnidadUsuario>();

        public CtlUnidades(CEntorno el)
        {
            elemento = el;
            InitializeComponent();
            // New UnidadUsuario objects are created so that grid edits do not change the dataset's
            // own instances.
            foreach (UnidadUsuario u in elemento.GetDatos().UnidadUsuarioFK)
            {
                datosUU.Add(new UnidadUsuario { Id = u.Id, Nombre = u.Nombre, Descripcion = u.Descripcion });
            }
            dgUnidades.DataContext = datosUU;
            foreach (EquivalenciaUnidad eq in elemento.GetDatos().EquivalenciaUnidadFK)
            {
                CtlUnidadesDS.Add(new CtlUnidadesDS()
                {
                    UnidadesFuncionales = eq.UnidadesFuncionales,
                    IduCantidad = eq.IduCantidad,
                    Cantidad = eq.Cantidad,
                    Descripcion = eq.Descripcion,
                    NombreUnidad = GCUnidades.GetNombreUnidad(elemento.GetDataset(), eq.IduCantidad)
                });
            }
             
            dgUA.DataContext = CtlUnidadesDS;
            
            // Rows whose IduCantidad is -1 stay in the list but are hidden from dgUA.
            dgUA.Items.Filter = x => ((CtlUnidadesDS)x).IduCantidad != -1;
            txtUnidadFuncional.Text = elemento.GetDatos().UnidadFuncional;
            // The functional-unit editor is fed from the first equivalence row, so the list is
            // expected to hold at least one row at this point.
            TextBoxUFEntorno.Cargar(CtlUnidadesDS[0].UnidadesFuncionales);
            CargarComboUA();
            // In read-only mode the add and save buttons are hidden, but the lists are still
            // loaded for display.
            if (elemento.GetSoloLectura())
            {
                btAñadirUA.Visibility =Visibility.Hidden;
                btModificarUA.Visibility = Visibility.Hidden;
                btAñadirUnidad.Visibility = Visibility.Hidden;
                btGuardarUnidad.Visibility = Visibility.Hidden;

            }
         }
        /// <summary>
        /// Subscribes the handler and keeps a reference to it for Dispose; only the most recent
        /// handler is remembered.
        /// </summary>
        public void CogerEventoActualizado(EventHandler ev)
        {
            EvActualizado += ev;
            evCogido = ev;
        }
        #region Equivalencia unidades
        /// <summary>
        /// Replaces the entity's equivalence list with fresh objects carrying etn.Id. NombreUnidad
        /// is display-only and is not saved.
        /// </summary>
        private void GuardarEquivalencias(DataSetsBase.ACV.Entorno etn)
        {
            etn.EquivalenciaUnidadFK?.Clear();
            etn.EquivalenciaUnidadFK = new List<EquivalenciaUnidad>();
            foreach (CtlUnidadesDS eq in CtlUnidadesDS)
            {
                etn.EquivalenciaUnidadFK.Add(new EquivalenciaUnidad()
                {
                    IdEntorno = etn.Id,
                    UnidadesFuncionales = eq.UnidadesFuncionales,
                    IduCantidad = eq.IduCantidad,
                    Cantidad = eq.Cantidad,
                    Descripcion = eq.Descripcion
                });
            }
        }
        #endregion

        #region Equivalencia unidad ----------------------------------------------
        /// <summary>
        /// Keeps row 0 in step with the functional-unit editor and notifies the subscriber on each
        /// change.
        /// </summary>
        private void TextBoxUFEntorno_TextChanged(object sender, EventArgs e)
        {
            CtlUnidadesDS[0].UnidadesFuncionales = TextBoxUFEntorno.GetValor();
            this.EvActualizado?.Invoke(this, null);
        }
        #endregion

        /// <summary>
        /// Carga combo con unidades posibles
        /// </summary>
        private void CargarComboUA()
        {
            cbUnidadUA.Items.Clear();
            // Keyed by unit name, so the combo lists predefined and user units together in
            // alphabetical order.
            SortedDictionary<string, short> combo = new SortedDictionary<string, short>();
            foreach (KeyValuePair<short, DSUnidades.ModeloUnidad> kvp in GCUnidades.GetTablaUnidades)
            {

                // Only ids between UNIDADNORMALPRIMERA and UNIDADESPREDEFINIDAS whose type is not
                // NINGUNA are offered.
                if (kvp.Key >= GCUnidades.UNIDADNORMALPRIMERA && kvp.Key <= GCUnidades.UNIDADESPREDEFINIDAS &&
                    GCUnidades.GetTipoUnidad(kvp.Key) != TipoUnidad.NINGUNA)
                {

                    {
                        combo.Add(GCUnidades.GetNombreUnidad(kvp.Key), kvp.Key);    // Solo unidades prefedinidas y de Ecoinvent
                    }

                }
            }
            foreach (UnidadUsuario u in datosUU)
            {
                // The combo is keyed by name, so a user unit whose name matches a predefined unit
                // name makes Add throw; the add and save handlers reject such names.
                combo.Add(u.Nombre, (short)u.Id);
            }

            foreach (KeyValuePair<string, short> kv in combo)
            {
                cbUnidadUA.AñadirItem(kv.Value, kv.Key);
            }

            // Selects the first name after every rebuild, so the previous combo selection is not
            // kept.
            cbUnidadUA.SelectedIndex = 0;
        }

        /// <summary>
        /// Applies the same id range and type filter as CargarComboUA, so it reports exactly the
        /// names that would clash in the combo. The comparison uses the default string comparer and
        /// is case-sensitive.
        /// </summary>
        private static bool EsNombrePredefinido(string nombre)
        {
            foreach (KeyValuePair<short, DSUnidades.ModeloUnidad> kvp in GCUnidades.GetTablaUnidades)
            {
                if (kvp.Key >= GCUnidades.UNIDADNORMALPRIMERA && kvp.Key <= GCUnidades.UNIDADESPREDEFINIDAS &&
                    GCUnidades.GetTipoUnidad(kvp.Key) != TipoUnidad.NINGUNA &&
                    Comparer<string>.Default.Compare(GCUnidades.GetNombreUnidad(kvp.Key), nombre) == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Se ha elegido una unidad en la que se quiere cambiar las equivalencias
        /// </summary>
        private void FdgUA_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Row 0 (IduCantidad at or below zero) is not loaded into the editors. For other rows
            // the combo is moved to the matching unit id; if no item matches, its selection stays
            // as it was.
            if (dgUA.SelectedIndex != -1)
            {
                CtlUnidadesDS unfun = (CtlUnidadesDS)dgUA.SelectedItem;
                if (unfun.IduCantidad <= 0)
                {
                    return; // La primera no se puede modificar el texto
                }
                txtCantidadUF.Cargar(unfun.UnidadesFuncionales);    
                txtCantidadUA.Cargar(unfun.Cantidad);
                txtDescripcionUA.Text = unfun.Descripcion;
                for (int i = 0; i < cbUnidadUA.Items.Count; i++)
                {
                    if (cbUnidadUA.Get<short>(i) == unfun.IduCantidad)
                    {
                        cbUnidadUA.SelectedIndex = i;
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Adds a new equivalence unless the chosen unit conflicts with an existing row. Two
        /// predefined units conflict when GetIdUnidadSI maps them to the same SI unit, so a second
        /// unit of the same base quantity is refused. A user unit conflicts only when its id is
        /// identical. Rejected input is ignored without any message.
        /// </summary>
        private void FbtAñadirUA_Click(object sender, RoutedEventArgs e)
        {
            if (cbUnidadUA.SelectedIndex == -1) return;
            foreach (CtlUnidadesDS eq in CtlUnidadesDS) // No se puede configurar dos equivalencias en la misma unidad base
            {
                if (eq.IduCantidad <= GCUnidades.UNIDADESPREDEFINIDAS &&
                    cbUnidadUA.Get<short>() <= GCUnidades.UNIDADESPREDEFINIDAS)
                {
                    if (GCUnidades.GetIdUnidadSI(eq.IduCantidad) == GCUnidades.GetIdUnidadSI(cbUnidadUA.Get<short>()))
                    {
                        return;
                    }
                    else
                    {
                        // Both ids are predefined with different SI bases, so the exact-id test
                        // below is not needed.
                        continue;
                    }
                }

                if (eq.IduCantidad == cbUnidadUA.Get<short>())
                {
                    return;
                }

            }

            CtlUnidadesDS unfun = new CtlUnidadesDS()
            {
                UnidadesFuncionales = txtCantidadUF.GetValor(),
                IduCantidad = cbUnidadUA.Get<short>(),
                Cantidad = txtCantidadUA.GetValor(),
                Descripcion = txtDescripcionUA.Text,
                NombreUnidad = cbUnidadUA.Text
            };
            CtlUnidadesDS.Add(unfun);
            dgUA.SelectedItem = unfun;
            dgUA.ScrollIntoView(unfun);
        }

        /// <summary>
        /// Applies the same conflict test as adding, but skips the selected row itself. If the
        /// selected unit is referenced by any element flow, the unit can only change within the
        /// same SI base for predefined ids, or not at all for user ids; quantities and description
        /// can still change. ActualizarItem refreshes the bound row, and EvActualizado reports the
        /// change.
        /// </summary>
        private void FbtModificarUA_Click(object sender, RoutedEventArgs e)
        {
            if (dgUA.SelectedIndex != -1 && cbUnidadUA.SelectedIndex != -1)
            {
                foreach (CtlUnidadesDS eq in CtlUnidadesDS)
                {
                    if (eq != (CtlUnidadesDS)dgUA.SelectedItem) // No se compara consigo mismo
                    {
                        if (eq.IduCantidad <= GCUnidades.UNIDADESPREDEFINIDAS && cbUnidadUA.Get<short>() <= GCUnidades.UNIDADESPREDEFINIDAS)
                        {
                            if (GCUnidades.GetIdUnidadSI(eq.IduCantidad) == GCUnidades.GetIdUnidadSI(cbUnidadUA.Get<short>()))
                            {
                                return;
                            }
                            else
                            {
                                continue;
                            }
                        }

                        if (eq.IduCantidad == cbUnidadUA.Get<short>())
                        {
                            return;
                        }

                    }
                }
                CtlUnidadesDS unfun = (CtlUnidadesDS)dgUA.SelectedItem;
                if (UnidadUsada(unfun.IduCantidad))  // En caso de unidad usada solo se pueden modificar descripción y si son en la misma unidad base. 
                {
                    if (unfun.IduCantidad <= GCUnidades.UNIDADESPREDEFINIDAS && cbUnidadUA.Get<short>() <= GCUnidades.UNIDADESPREDEFINIDAS)
                    {
                        if (GCUnidades.GetIdUnidadSI(unfun.IduCantidad) != GCUnidades.GetIdUnidadSI(cbUnidadUA.Get<short>()))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if(unfun.IduCantidad != cbUnidadUA.Get<short>()) return;
                    }
                }
                unfun.UnidadesFuncionales = txtCantidadUF.GetValor();
                unfun.IduCantidad = cbUnidadUA.Get<short>();
                unfun.Cantidad = txtCantidadUA.GetValor();
                unfun.Descripcion = txtDescripcionUA.Text.Trim();
                unfun.NombreUnidad = cbUnidadUA.Text;
                unfun.ActualizarItem();
                EvActualizado?.Invoke(this, null);
            }


        }

        /// <summary>
        /// Deletion is guarded by FdgUA_ContextMenuOpening, which disables this item when the
        /// selected row's unit is in use.
        /// </summary>
        private void FmnEliminarUA_Click(object sender, RoutedEventArgs e)
        {
            if (dgUA.SelectedIndex != -1)
            {
                CtlUnidadesDS.Remove((CtlUnidadesDS)dgUA.SelectedItem);
            }

        }

        private void FdgUA_ContextMenuOpening(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            if (dgUA.SelectedIndex == -1)
            {
                mnEliminarUA.IsEnabled=false;
            }
            else
            {
                mnEliminarUA.IsEnabled = !UnidadUsada(((CtlUnidadesDS)dgUA.SelectedItem).IduCantidad);                
            }
        }

        /// <summary>
        /// Scans the four flow collections of every element in the dataset, skipping null ones, and
        /// stops at the first section that uses the unit.
        /// </summary>
        private bool UnidadUsada(short id)
        {
            foreach (Elemento elto in elemento.GetDataset().Elementos)
            {
                if(elto.FlujoDatasetFK != null)
                {
                    foreach (ISeccionElemento se in elto.FlujoDatasetFK)
                    {
                        if(UnidadUsadaEnSeccion(id, se)) return true;
                    }
                }
                if(elto.FlujoElementalFK != null)
                {
                    foreach (ISeccionElemento se in elto.FlujoElementalFK)
                    {
                        if(UnidadUsadaEnSeccion(id, se)) return true;
                    }

                }
                if(elto.FlujoEcoinventFK != null)
                {
                    foreach (ISeccionElemento se in elto.FlujoEcoinventFK)
                    {
                        if(UnidadUsadaEnSeccion(id, se)) return true;
                    }
                }
                if(elto.FlujoEcoinventAgregadoFK != null)
                {
                    foreach (ISeccionElemento se in elto.FlujoEcoinventAgregadoFK)
                    {
                        if(UnidadUsadaEnSeccion(id, se)) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// When both ids are predefined, units sharing an SI base count as the same unit. Otherwise
        /// the ids must match exactly.
        /// </summary>
        private static bool UnidadUsadaEnSeccion(short id, ISeccionElemento se)
        {
            if (id <= GCUnidades.UNIDADESPREDEFINIDAS && se.IduCantidadUA <= GCUnidades.UNIDADESPREDEFINIDAS)
            {
                if (GCUnidades.GetIdUnidadSI(se.IduCantidadUA) == GCUnidades.GetIdUnidadSI(id))
                {
                    return true;
                }
            }
            else
            {
                if (se.IduCantidadUA == id) 
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A user unit cannot be deleted while any equivalence row refers to its id.
        /// </summary>
        private void FdgUnidades_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (dgUnidades.SelectedIndex != -1)
            {
                UnidadUsuario uu = (UnidadUsuario)dgUnidades.SelectedItem;
                foreach (CtlUnidadesDS unfun in CtlUnidadesDS)
                {
                    if (unfun.IduCantidad == uu.Id)
                    {
                        mnEliminarUU.IsEnabled=false;
                        return;
                    }
                }
                mnEliminarUU.IsEnabled = true;
            }
            else
            {
                mnEliminarUU.IsEnabled = false;
            }
        }
        private void FmnEliminar_Click(object sender, RoutedEventArgs e)
        {
            if (dgUnidades.SelectedIndex != -1)
            {
                datosUU.Remove((UnidadUsuario)dgUnidades.SelectedItem);
                // The combo is rebuilt so the removed unit is no longer offered.
                CargarComboUA();
            }
        }

        /// <summary>
        /// Adds a user unit with the first free id from UNIDADESPREDEFINIDAS + 1 up to 200. At most
        /// 100 units are allowed: a count of 99 still passes, giving 100. Empty names, predefined
        /// names and names equal to an existing user unit are refused. If every id up to 200 is
        /// taken, nothing is added.
        /// </summary>
        private void FbtAñadirUnidad_Click(object sender, RoutedEventArgs e)
        {
            if (datosUU.Count > 99) return;  //Maximo permitido
            if (txtNombre.Text.Trim().Length == 0) return;
            if (EsNombrePredefinido(txtNombre.Text.Trim())) return;
            foreach (UnidadUsuario uu in datosUU)
            {
                if (txtNombre.Text.Trim().EsIgual(uu.Nombre))
                {
                    return;
                }
            }
            Byte id = (Byte)(GCUnidades.UNIDADESPREDEFINIDAS + 1);
            while (id <= 200)
            {
                if (datosUU.FirstOrDefault(x => x.Id == id) == null)
                {
                    datosUU.Add(new UnidadUsuario { Id = id, Nombre = txtNombre.Text.Trim(),Descripcion = txtDescripcionU.Text.Trim() });
                    btGuardarUnidad.IsEnabled = true;
                    CargarComboUA();
                    return;
                }
                // At id 200 the increment gives 201, which ends the loop.
                id++;
            }
        }

        /// <summary>
        /// Renames the selected user unit unless the new name is predefined or used by another user
        /// unit. The first equivalence row showing the old name takes the new name, and the combo
        /// is rebuilt to list it.
        /// </summary>
        private void FbtGuardarUnidad_Click(object sender, RoutedEventArgs e)
        {
            if (dgUnidades.SelectedIndex > -1 && txtNombre.Text.Trim().Length != 0)
            {
                if (EsNombrePredefinido(txtNombre.Text)) return;
                foreach (UnidadUsuario uu in datosUU)
                {
                    if (!ReferenceEquals(uu, dgUnidades.SelectedItem) && txtNombre.Text.Trim().EsIgual(uu.Nombre))
                    {
                        return;
                    }
                }
                foreach (CtlUnidadesDS item in CtlUnidadesDS) // Se actualiza la equivalencia de unidades si la hubiera
                {
                    if (item.NombreUnidad == ((UnidadUsuario)dgUnidades.SelectedItem).Nombre)
                    {
                        item.NombreUnidad = txtNombre.Text;
                        break; // Solo hay una unidad que pueda estar igual
                    }
                }
                ((UnidadUsuario)dgUnidades.SelectedItem).Nombre = txtNombre.Text;
                ((UnidadUsuario)dgUnidades.SelectedItem).Descripcion = txtDescripcionU.Text;  
                ((UnidadUsuario)dgUnidades.SelectedItem).ActualizarItem();
                CargarComboUA();
            }
        }

        /// <summary>
        /// Copies the selected unit into the name and description boxes so they can be edited and
        /// saved back.
        /// </summary>
        private void FdgUnidades_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dgUnidades.SelectedIndex > -1)
            {
                txtNombre.Text = ((UnidadUsuario)dgUnidades.SelectedItem).Nombre;
                txtDescripcionU.Text = ((UnidadUsuario)dgUnidades.SelectedItem).Descripcion;
                btGuardarUnidad.IsEnabled = true; // Al seleccionarla no se activaba, se activa al modificarla.
            }
        }

        #region Guardado y recuperación de la unidad
        /// <summary>
        /// Equivalences are written first, then the user-unit list is replaced with fresh copies
        /// carrying entorno.Id, and the functional-unit text is stored trimmed. The method always
        /// reports success.
        /// </summary>
        public bool GuardarDataset(DataSetsBase.ACV.Entorno entorno)
        {
            GuardarEquivalencias(entorno);
            entorno.UnidadUsuarioFK?.Clear();
            entorno.UnidadUsuarioFK = new List<UnidadUsuario>();
            foreach (UnidadUsuario u in datosUU)
            {
                entorno.UnidadUsuarioFK.Add(new UnidadUsuario
                {
                    Id = u.Id,
                    IdEntorno = entorno.Id,
                    Nombre = u.Nombre,
                    Descripcion = u.Descripcion
                });

            }
            entorno.UnidadFuncional = txtUnidadFuncional.Text.Trim();
            return true;
        }    

       

        #endregion 

    }
    /// <summary>
    /// Clase que sirve de seporte para el formulario de la interfaz y guarda la información de la equivalencia de la unidad.
    /// </summary>
    internal class CtlUnidadesDS : IActualizarItem , INotifyPropertyChanged
    {
        public double UnidadesFuncionales { get; set; }
        public short IduCantidad { get; set; }
        public double Cantidad { get; set; }
        public string Descripcion { get; set; }
		public string NombreUnidad { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;
        public void ActualizarItem()
        {
            // Raises PropertyChanged once for every public property, found by reflection, so the
            // whole row refreshes.
            foreach (var p in typeof(CtlUnidadesDS).GetProperties())
            {
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(p.Name));
            }
        }
    }

}
