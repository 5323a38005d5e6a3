/*
 * Base for unit combos whose list follows the unit of another control. A subclass supplies
 * Recargar, which ComboRef_SelectionChanged calls, and typically delegates to RecargaGenerica.
 * CargarRef lists only the kind of a source unit through CargarNormal.
 */
using System.Windows;
using System.Windows.Controls;

namespace ComplementosInterfaz
{
    public abstract class ComboUnidadRef : ComboUnidad
    {
        protected abstract void Recargar();

        protected void ComboRef_SelectionChanged(object sender, System.EventArgs e)
            {
            if (((ComboBox) sender).SelectedItem == null)
                {
                return;
                }
            // The counter stays raised for the whole reload, so every selection change it causes
            // is marked handled and does not cascade to combos linked to this one. A source whose
            // selection becomes null triggers nothing.
            mutexCargar++;
            Recargar();            
            mutexCargar--;
            }

        protected void CargarRef(short id, short idfuente)
            {
            CargarNormal(id,new[] {Globales.Unidades.GCUnidades.GetTipoUnidad(idfuente)});
            }

        protected void RecargaGenerica(short idnueva)
            {

            Globales.TipoUnidad tipo = Globales.Unidades.GCUnidades.GetTipoUnidad(idnueva);
            if (SelectedIndex == -1)
                {
                CargarNormal(idnueva,new[] {tipo});
                return;
                }
            short actual = Get<short>();
            // For example, if the current unit and the new source unit are both mass units, an
            // enabled combo keeps the user's choice. If the source turns into a volume unit, the
            // list is rebuilt with volume units and idnueva is selected if it is listed.
            bool invalido = !(Globales.Unidades.GCUnidades.GetTipoUnidad(actual) == tipo);
            if (!IsEnabled || invalido)
                {
                CargarNormal(idnueva,new[] {tipo});
                }
            }

        }
    }
