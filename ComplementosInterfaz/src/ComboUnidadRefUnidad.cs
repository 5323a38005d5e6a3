/*
 * Unit combo that follows the unit selected in another ComboUnidad. It lists only units of that
 * unit's kind and reloads through RecargaGenerica when the reference selection changes.
 */
using System.Windows;
using System.Windows.Controls;

namespace ComplementosInterfaz
    {
    public class ComboUnidadRefUnidad : ComboUnidadRef
        {
        public static readonly DependencyProperty ComboRefProperty =
            DependencyProperty.Register("ComboRef", typeof(ComboUnidad), typeof(ComboUnidadRefUnidad));

        public ComboUnidad ComboRef
            {
            get
                {
                return (ComboUnidad) GetValue(ComboRefProperty);
                }
            set
                {
                SetValue(ComboRefProperty, value);
                }
            }

        public override void EndInit()
            {
            if (ComboRef != null)
                {
                // Subscribed only here, so ComboRef must already be set when initialisation ends;
                // the setter does not subscribe.
                ComboRef.SelectionChanged += ComboRef_SelectionChanged;
                }
            base.EndInit();
            }

        public override void Cargar(short id)
            {
            // ComboRef.ID throws when nothing is selected, hence the check. The initial load from
            // the base EndInit does nothing until the reference has a selection.
            if (ComboRef != null && ComboRef.SelectedIndex != -1)
                {
                CargarRef(id, ComboRef.ID);
                }
            }

        protected override void Recargar()
            {
            // The null-selection check in ComboRef_SelectionChanged ensures ComboRef has a
            // selection when ID is read.
            RecargaGenerica(ComboRef.ID);
            }
        }
    }
