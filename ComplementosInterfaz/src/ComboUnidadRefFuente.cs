/*
 * Unit combo tied to a source control that implements IUnidadReferenciada. It lists only units of
 * the kind of the id returned by the source's GetPara(CampoUnidad2), and reloads on the source's
 * SeleccionCambiada event. The iniciando flag, the ComboRef setter, EndInit, OnLoad and OnUnload
 * coordinate that subscription. Together they attach the handler while the control is loaded and
 * detach it on unload.
 */
using System.Windows;
using System.Windows.Controls;
using ComplementosInterfaz.Combos;

namespace ComplementosInterfaz
    {
    public class ComboUnidadRefFuente : ComboUnidadRef
        {
        /// <summary>
        /// True until the first Unloaded. While it is true, OnLoad leaves subscribing to EndInit;
        /// afterwards each Loaded re-subscribes what OnUnload removed.
        /// </summary>
        private bool iniciando = true;

        public static readonly DependencyProperty ComboRefProperty =
            DependencyProperty.Register("ComboRef", typeof(ComboBox), typeof(ComboUnidadRefFuente));

        /// <summary>
        /// Passed unchanged to the source's GetPara when loading and reloading.
        /// </summary>
        public bool CampoUnidad2 { get; set; }

        public ComboBox ComboRef
            {
            get
                {
                return (ComboBox) GetValue(ComboRefProperty);
                }
            set
                {
                // The old source is unsubscribed before the value is replaced, so a swapped-out
                // source stops driving this combo. Any source must implement IUnidadReferenciada,
                // or these casts throw.
                if (GetValue(ComboRefProperty) != null)
                    {
                    ((IUnidadReferenciada) ComboRef).SeleccionCambiada -= ComboRef_SelectionChanged;
                    }
                // Before load, the subscription is left to EndInit or OnLoad to avoid subscribing
                // twice, except between EndInit and the first Loaded, when neither of them will.
                if (value != null && (IsLoaded || (IsInitialized && iniciando)))
                    {
                    ((IUnidadReferenciada) value).SeleccionCambiada += ComboRef_SelectionChanged;
                    }
                SetValue(ComboRefProperty, value);
                }
            }

        public override void EndInit()
            {
            Loaded += OnLoad;
            Unloaded += OnUnload;
            if (ComboRef != null)
                {
                ((IUnidadReferenciada) ComboRef).SeleccionCambiada += ComboRef_SelectionChanged;
                }
            // Subscription comes before base.EndInit, whose initial load calls the Cargar override
            // below.
            base.EndInit();
            }

        private void OnLoad(object sender, RoutedEventArgs e)
            {
            if (!iniciando && ComboRef != null)
                {
                ((IUnidadReferenciada) ComboRef).SeleccionCambiada += ComboRef_SelectionChanged;
                }
            }

        private void OnUnload(object sender, RoutedEventArgs e)
            {
            iniciando = false;
            if (ComboRef != null)
                {
                ((IUnidadReferenciada) ComboRef).SeleccionCambiada -= ComboRef_SelectionChanged;
                }
            }

        /// <summary>
        /// Replaces the base load: id only chooses the selection, while the listed kind comes from
        /// the source. Without a source nothing is loaded.
        /// </summary>
        public override void Cargar(short id)
            {
            if (ComboRef != null)
                {
                CargarRef(id, ((IUnidadReferenciada) ComboRef).GetPara(CampoUnidad2));
                }
            }

        protected override void Recargar()
            {
            if (ComboRef != null)
                {
                RecargaGenerica(((IUnidadReferenciada) ComboRef).GetPara(CampoUnidad2));
                }
            }
        }
    }
