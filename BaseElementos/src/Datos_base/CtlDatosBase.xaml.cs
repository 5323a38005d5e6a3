using Traductor;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GEnums;
using BaseElementos.Totales;

namespace BaseElementos.Datos_base
{
    /// <summary>
    /// Control que muestra los datos de un elemento
    /// </summary>
    public partial class CtlDatosBase : UserControl, IDisposable, IBGuardable, IActualizado
    {
        private bool iniciado = false;
        private readonly Elementos.CElemento padre = null;
        private EventHandler evCogido=null;
        /// <summary>
        /// Crea un control que muestra los datos de un elemento
        /// </summary>
        /// <param name="el">El elemento al que pertenecen estos datos</param>
        public CtlDatosBase(Elementos.CElemento el)
        {
            padre = el;
            InitializeComponent();
        }

        /// <summary>
        /// Se carga el usercontrol
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again each time the control is re-attached to the visual tree, so
            // this flag keeps the combo from being filled twice.
            if (!iniciado)
            {
                Iniciar();
                iniciado = true;
            }
        }

        /// <summary>
        /// Recalcula los resultados del elemento
        /// </summary>
        private void Ftxt_LostFocus(object sender, RoutedEventArgs e)
        {
            Recalcular();
        }

        /// <summary>
        /// Abre la ventana de seleccion del color del elemento
        /// </summary>
        private void FbtColor_Click(object sender, RoutedEventArgs e)
        {
            VColor vColor = new VColor(gsColor.Color)
            {
                Owner = Window.GetWindow(this)
            };
            if (vColor.ShowDialog().GetValueOrDefault())
            {
                gsColor.Color = vColor.GetColor();
            }
        }
        private event EventHandler EvActualizado;
        /// <summary>
        /// Libera los recursos usados por el control
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposed = false;
        /// <summary>
        /// Liberar los recursos usados por el control
        /// </summary>
        /// <param name="disposing">True si esta liberando recursos administrados y no administrados, False si solo esta liberando recursos no administrados</param>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (evCogido != null)
                    {
                        EvActualizado -= evCogido;
                    }
                    txtRepeticiones.Dispose();
                    txtFactorProporcion.Dispose();
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Iniciara los componentes con los datos del elemento y sus valores
        /// </summary>
        private void Iniciar()
        {
            switch (padre.GetDatosBase().Tipo)
            {
                case TipoElemento.Generico:
                    lblTipo.Content = ResC.CadenaV("sf143");
                    break;
                case TipoElemento.Ecoinvent:
                    lblTipo.Content = "Ecoinvent";
                    break;
                default:
                    break;
            }
            //mostrar el color si es ecoinvent o un bloque
            if (padre.GetDatosBase().Tipo == TipoElemento.Generico ||
                padre.GetDatosBase().Tipo == TipoElemento.Ecoinvent)
            {
                lblColor.Visibility = Visibility.Visible;
                bdColor.Visibility = Visibility.Visible;
                btColor.Visibility = Visibility.Visible;
            }

            //etapas
            foreach (Etapa item in padre.GetDataset().Entorno.EtapaFK)
            {
                int idCb = cbEtapa.AñadirItem(item.Id, item.Nombre);
                if (padre.GetDatosBase().IdEtapa != null)
                {
                    if (item.Id == padre.GetDatosBase().IdEtapa)
                    {
                        cbEtapa.SelectedIndex = idCb;
                    }
                }
            }
            cbEtapa.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));

            //nombre/descripcion
            txtNombre.Text = padre.GetDatosBase().Nombre;
            txtDescripcion.Text = padre.GetDatosBase().Descripcion;

            //Asignacion/repeticiones
            txtFactorProporcion.Cargar(padre.GetDatosBase().Asignacion, padre.GetDatosBase().IdtAsignacion);
            txtRepeticiones.Cargar(padre.GetDatosBase().Repeticiones, padre.GetDatosBase().IdtRepeticiones);

            //color
            gsColor.Color = Color.FromArgb((byte)((padre.GetDatosBase().Color >> 24) & 0x000000FF),
                (byte)((padre.GetDatosBase().Color >> 16) & 0x000000FF),
                (byte)((padre.GetDatosBase().Color >> 8) & 0x000000FF),
                (byte)((padre.GetDatosBase().Color) & 0x000000FF));

            // Aggregated elements do not use allocation or repetitions, so those inputs are
            // hidden. GetTotal still reads their values.
            if (padre.EstaAgregado())
            {
                lblAsignacion.Visibility = Visibility.Hidden;
                lblAsignacion2.Visibility = Visibility.Hidden;
                txtFactorProporcion.Visibility = Visibility.Hidden;
                lblRepeticiones.Visibility = Visibility.Hidden;
                txtRepeticiones.Visibility = Visibility.Hidden;
            }
            // The first recalculation runs after all fields are loaded, so listeners see the
            // stored allocation and repetitions.
            Recalcular();
        }

        public void CogerEventoActualizado(EventHandler ev)
        {
            // Only the most recent handler is remembered, so Dispose unsubscribes just that one.
            EvActualizado += ev;
            evCogido = ev;
        }

        private void Recalcular()
        {
            EvActualizado?.Invoke(this, null);
        }

        public void GetTotal(ref CResultado totales, ref double dqr)
        {
            // Allocation is entered as a percentage. For example, 50 % with 3 repetitions
            // multiplies the totals by 0.5 × 3 = 1.5.
            totales.MultiplicarPor((txtFactorProporcion.GetValor() / 100) * txtRepeticiones.GetValor());
        }

        /// <summary>
        /// Guarda el elemento en su dataset
        /// </summary>
        public bool GuardarDataset(Elemento elemento)
        {
            Elemento el = elemento ?? padre.GetDatosBase();

            //nombre/descripcion
            el.Nombre = txtNombre.Text.Trim();
            el.Descripcion = txtDescripcion.Text.Trim();

            //etapas
            el.IdEtapa = (cbEtapa.SelectedIndex != -1) ? (byte?)cbEtapa.GetByte() : null;

            //Asignacion/repeticiones
            txtFactorProporcion.Guardar(el, () => el.Asignacion, () => el.IdtAsignacion); ;
            txtRepeticiones.Guardar(el, () => el.Repeticiones, () => el.IdtRepeticiones);

            //color
            el.Color = (uint)((gsColor.Color.A << 24) | (gsColor.Color.R << 16) | (gsColor.Color.G << 8) | (gsColor.Color.B));

            return true;
        }
    }
}
