/*
 * A dialog that links the origin element into the destination element as an aggregated flow. The
 * constructor fills the unit pickers from the origin's dataset. When the destination is already
 * aggregated, it hides the internal, energy and "para" inputs and shows a fixed label instead. On
 * accept, the typed values become a new FlujoEcoinventAgregado, which is saved through CACV. Only
 * when that save succeeds is the flow added to the destination's collection and the origin
 * refreshed and recalculated. The IHojaCalculos members delegate to the origin.
 */
using BaseElementos.Elementos;
using ComplementosInterfaz;
using CicloVida;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static Globales.Unidades;
using DataSetsBase;
using DataSetsBase.ACV;
using System;
using PasarelaBD;

namespace Relacion
{
    internal partial class VEnlaceAgregado : Ventana, IHojaCalculos
    {
        private readonly DatasetACV dsa;      
        private readonly CElemento origen;
        private readonly CElemento destino;
        private readonly List<CElemento> elementos;

        public VEnlaceAgregado(CElemento origen, CElemento destino, List<CElemento> elementos)
        {
            // dsa must be assigned before cbUnidadPara.Iniciar(dsa) below, which receives it.
            dsa = origen.GetDataset();
            this.origen = origen;
            this.destino = destino;
            this.elementos = elementos;
           
            InitializeComponent();

            cbUnidadPara.Iniciar(dsa);
            cbUnidadPara.Cargar((short)-10);

            cbUnidad1.Cargar((short)-3);
            cbUnidad2.Cargar((short)11);
                               
            if(origen.GetSoloLectura())
            {
                btAceptar.Visibility = Visibility.Hidden;
            }

            // The label always starts with "1" and the first unit name, adds " * " and the second
            // unit name only when IduElementoAgregado2 has a value, then the destination name;
            // with no second unit it reads "1 <unit> <name>".
            if(destino.EstaAgregado())
            {                
                chkInterno.Visibility = Visibility.Hidden;
                chkEnergia.Visibility = Visibility.Hidden;
                gPara.Visibility = Visibility.Hidden;
                lblPara.Visibility = Visibility.Visible;

                lblPara.Content = "1 " + GCUnidades.GetNombreUnidad(destino.FlujoAgregadoEnPadre.IduElementoAgregado) 
                    + (!destino.FlujoAgregadoEnPadre.IduElementoAgregado2.HasValue?"" : " * " + GCUnidades.GetNombreUnidad((short)destino.FlujoAgregadoEnPadre.IduElementoAgregado2));
                lblPara.Content += " " + destino.GetDatosBase().Nombre;
            }
        }

        public DatasetACV GetDataSetAire()
        {
            return dsa;
        }
        public bool GetSoloLectura()
        {
            return origen.GetSoloLectura();
        }
        /// <summary>
        /// The null-conditional returns null instead of throwing when origin is null.
        /// </summary>
        public EventHandler<CEvCicloVidaArgs> GetEvCicloVida()
        {
            return origen?.GetEvCicloVida();
        }

        /// <summary>
        /// Defaults are set on Loaded: quantity, duration and "para" start at 1, proportion at 100.
        /// </summary>
        private void Ventana_Loaded(object sender, RoutedEventArgs e)
        {
            txtCantidad.Cargar(1);
            txtDuracion.Cargar(1);
            txtPara.Cargar(1);
            txtProporcion.Cargar(100);
        }

        private void BtAceptar_Click(object sender, RoutedEventArgs e)
        {          
            // The box reads "Externo": Interno is true only when it is explicitly unchecked, so an
            // indeterminate state stores false. The new flow belongs to the destination and points
            // back to the origin as the aggregated element.
            FlujoEcoinventAgregado nueva = new()
            {
                Id = GetIdNueva(),
                IdEntorno = origen.GetDatosBase().IdEntorno,
                IdElemento = destino.GetDatosBase().Id,
                IdElementoAgregado = origen.GetDatosBase().Id,
                IduElementoAgregado = cbUnidad1.ID,
                Interno = chkInterno.IsChecked == false,
                Electricidad = chkEnergia.IsChecked == true,
                IduCantidad = cbUnidadCantidad.ID,
                IduCantidadUA = cbUnidadPara.ID
            };

            // Each Guardar call receives selectors for a value property and its paired Idt
            // property on the new flow.
            txtCantidad.Guardar(nueva, () => nueva.Cantidad, () => nueva.IdtCantidad);

            // IduElementoAgregado2, Cantidad2 and IduCantidad2 are set only when the second unit
            // is checked, so an unchecked box leaves no second unit.
            if (chkUnidad2.IsChecked == true)
            {
                nueva.IduElementoAgregado2 = cbUnidad2.ID;
                txtDuracion.Guardar(nueva, () => nueva.Cantidad2, () => nueva.IdtCantidad2);
                nueva.IduCantidad2 = cbUnidadDuracion.ID;
            }
            
            txtPara.Guardar(nueva, () => nueva.CantidadUA, () => nueva.IdtCantidadUA);

            txtProporcion.Guardar(nueva, () => nueva.Asignacion, () => nueva.IdtAsignacion);                                                     

            // If the save fails, nothing is added in memory and the dialog stays open.
            if(CACV.GuardarFlujoAgregado(nueva))
            {
                destino.GetDatosBase().FlujoEcoinventAgregadoFK.Add(nueva);
                origen.RefrescarAgregacion();
                origen.ActualizarCalculos();               
                DialogResult = true;
                Close();
            }
        }
        /// <summary>
        /// Returns the smallest positive id missing from the destination's ascending-ordered flows:
        /// with ids 1, 2, 4 the counter reaches 3, then 4 &gt; 3 stops the loop and 3 is returned;
        /// with no flows it returns 1.
        /// </summary>
        private ushort GetIdNueva()
        {
            ushort idNueva = 1;

            foreach (FlujoEcoinventAgregado fea in from c in destino.GetDatosBase().FlujoEcoinventAgregadoFK 
                                                   orderby c.Id
                                                   select c)
            {
                if (fea.Id > idNueva)
                {
                    break;
                }
                else
                {
                    idNueva++;
                }
            }

            return idNueva;
        }

        /// <summary>
        /// The cancel button closes with DialogResult false and saves nothing.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
