/*
 * Offers impact assessment methods in a combo box grouped by separators. After EndInit, Iniciar
 * adds the methods in a fixed order, inserts disabled separator rows at hard-coded positions and
 * calls Reiniciar. Reiniciar collapses each method for which the session reports no available
 * impact, and shows a separator only when something visible lies above it and the items checked
 * below it are visible. Reiniciar is public and can be called again to refresh visibility.
 * OnSelectionChanged keeps the selection off collapsed items and copies the selected item's
 * tooltip onto the combo itself.
 */
using ComplementosInterfaz.Combos;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ComplementosInterfaz
{
    public class ComboMetodos : ComboDatos
    {
        /// <summary>
        /// Read when the list is built and again on every Reiniciar, which decide from it whether
        /// Coste and its separator exist, so both must see the same value.
        /// </summary>
        public bool SinCoste { get; set; } = false;

        /// <summary>
        /// Passed to the session's availability check for each method's impacts in Reiniciar; call
        /// Reiniciar after changing it for the list to follow.
        /// </summary>
        public bool SoloHuellaCarbono { get; set; } = false;

        public override void EndInit()
        {
            base.EndInit();

            Iniciar();
        }

        void Iniciar()
        {
            // Order matters: the separator indices below and the range checks in Reiniciar assume
            // exactly this sequence, and metodos and tooltips must stay the same length and aligned
            // by position.
            GEnums.Metodos[] metodos = [
                GEnums.Metodos.EF31,
                GEnums.Metodos.EF31_EN15804,
                GEnums.Metodos.ILCD,
                GEnums.Metodos.ILCD_EN15804,
                GEnums.Metodos.CML2001_base,
                GEnums.Metodos.CML2001_nobase,
                GEnums.Metodos.EPD_EN15804_Ecoinvent,
                GEnums.Metodos.ReCiPe,
                GEnums.Metodos.ReCiPe_Endpoint,
                GEnums.Metodos.ReCiPe_Endpoint_Salud,
                GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre,
                GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Agua,
                GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Mar,
                GEnums.Metodos.ReCiPe_Endpoint_Recursos,
                GEnums.Metodos.IPCC2001,
                GEnums.Metodos.IPCC2007,
                GEnums.Metodos.IPCC2013,
                GEnums.Metodos.IPCC2013_cf,
                GEnums.Metodos.IPCC_OECC,
                GEnums.Metodos.IPCC_Ecoinvent,
                GEnums.Metodos.IPCC2021,
                GEnums.Metodos.TRACI,
                GEnums.Metodos.HuellaHídrica,
                GEnums.Metodos.Coste
            ];

            // Null entries leave that method without a tooltip; some entries repeat where several
            // methods share the same text.
            string[] tooltips =
            [
                Traductor.ResC.Cadena("ttEF31"),
                Traductor.ResC.Cadena("ttEF31EN15804"),
                Traductor.ResC.Cadena("ttILCD"),
                Traductor.ResC.Cadena("ttILCDEN15804"),
                Traductor.ResC.Cadena("ttCML"),
                Traductor.ResC.Cadena("ttCML"),
                Traductor.ResC.Cadena("ttEPDEN15804e"),
                Traductor.ResC.Cadena("ttRecipe"),
                Traductor.ResC.Cadena("ttRecipe"),
                Traductor.ResC.Cadena("ttRecipeS"),
                Traductor.ResC.Cadena("ttRecipeET"),
                Traductor.ResC.Cadena("ttRecipeAE"),
                Traductor.ResC.Cadena("ttRecipeEM"),
                Traductor.ResC.Cadena("ttRecipeR"),
                Traductor.ResC.Cadena("ttIPCC"),
                Traductor.ResC.Cadena("ttIPCC"),
                Traductor.ResC.Cadena("ttIPCC"),
                Traductor.ResC.Cadena("ttIPCC") + "\nincl. carbon feedback",
                Traductor.ResC.Cadena("ttOECC"),
                null,
                null,
                Traductor.ResC.Cadena("ttTRACI"),
                null,
                null
            ];

            // Tooltips are set by index c, which equals the item index only while no earlier entry
            // was skipped; the single skipped entry, Coste, is the last one, so the indices
            // still line up.
            for (byte c = 0; c < metodos.Length; c = (byte)(c + 1))
            {
                GEnums.Metodos metodo = metodos[c];
                // With SinCoste set, Coste is left out, so the list holds 23 methods instead of
                // 24 and the last separator is not added.
                if (!SinCoste || metodo != GEnums.Metodos.Coste)
                {
                    AñadirItem(metodo, Globales.FlujosElementales.GCFactores.GetNombreMetodo(metodo));
                    // Null tooltips are skipped, so those items keep no tooltip, and the combo
                    // shows none when one of them is selected.
                    if (tooltips[c] != null)
                    {
                        ((ComboBoxItem)Items[c]).ToolTip = tooltips[c];
                    }
                }
            }

            // Each insert shifts everything after it by one, so each position already counts the
            // separators before it. After the first separator at 4, CML2001_base moves to 5 and
            // EPD, originally at 6, moves to 7, where the next separator lands just above it. The
            // final layout has method groups at 0-3, 5-6, 8, 10-16, 18-24, 26, 28 and 30, and
            // Reiniciar relies on it.
            Items.Insert(4, new CItem(null, "-------------------------"));
            ((ComboBoxItem)Items[4]).IsEnabled = false;
            Items.Insert(7, new CItem(null, "-------------------------"));
            ((ComboBoxItem)Items[7]).IsEnabled = false;
            Items.Insert(9, new CItem(null, "-------------------------"));
            ((ComboBoxItem)Items[9]).IsEnabled = false;
            Items.Insert(17, new CItem(null, "-------------------------"));
            ((ComboBoxItem)Items[17]).IsEnabled = false;
            Items.Insert(25, new CItem(null, "-------------------------"));
            ((ComboBoxItem)Items[25]).IsEnabled = false;
            Items.Insert(27, new CItem(null, "-------------------------"));
            ((ComboBoxItem)Items[27]).IsEnabled = false;
            if (!SinCoste)
            {
                // Only added when Coste is present; it sits at 29, just before Coste at 30.
                Items.Insert(29, new CItem(null, "-------------------------"));
                ((ComboBoxItem)Items[29]).IsEnabled = false;
            }

            Reiniciar();
        }

        public void Reiniciar()
        {
            bool reSelec = false;
            int primerVisible = -1;
            // Separators carry a null Valor and are skipped here; their visibility is settled
            // after the loop.
            for (int c = 0; c < Items.Count; c++)
            {
                if (((CItem)Items[c]).Valor != null)
                {
                    List<GEnums.TipoImpacto> lista = [];
                    GEnums.Metodos metodo = (GEnums.Metodos)((CItem)Items[c]).Valor;
                    // A method stays visible as soon as one of its impacts is available, and the
                    // inner loop stops at that first hit.
                    Globales.FlujosElementales.GCFactores.GetImpactos(ref lista, metodo);
                    bool vis = false;
                    foreach (GEnums.TipoImpacto impacto in lista)
                    {
                        if (Globales.Sesion.GCSesion.GetImpactoDisponible(metodo, impacto, SoloHuellaCarbono))
                        {
                            vis = true;
                            // Records the first visible method, which becomes the fallback
                            // selection.
                            if (primerVisible == -1)
                            {
                                primerVisible = c;
                            }
                            break;
                        }
                    }
                    lista.Clear();
                    if (!vis)
                    {
                        // Hiding the selected item would leave it selected but invisible, so it is
                        // flagged for replacement below.
                        if (SelectedIndex == c)
                        {
                            reSelec = true;
                        }
                        ((ComboBoxItem)Items[c]).Visibility = Visibility.Collapsed;
                        continue;
                    }
                    ((ComboBoxItem)Items[c]).Visibility = Visibility.Visible;
                }
            }
            // With no visible method primerVisible stays -1, so this clears the selection.
            if (reSelec || SelectedIndex == -1)
            {
                SelectedIndex = primerVisible;
            }
            // oldshow tracks whether any method above the current separator is visible, and
            // newshow whether the items checked below it are. A separator shows only when both
            // hold, so none appears above every visible method or below the last one. For example,
            // if EF31 to ILCD_EN15804 are all hidden and CML2001_base is visible, separator 4
            // collapses, oldshow turns true, and separator 7 shows if EPD is visible.
            bool oldshow = (((ComboBoxItem)Items[0]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[1]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[2]).Visibility == Visibility.Visible) || ((ComboBoxItem)Items[3]).Visibility == Visibility.Visible;
            bool newshow = ((ComboBoxItem)Items[5]).Visibility == Visibility.Visible;
            ((ComboBoxItem)Items[4]).Visibility = oldshow && newshow ? Visibility.Visible : Visibility.Collapsed;
            oldshow |= newshow;
            newshow = ((ComboBoxItem)Items[8]).Visibility == Visibility.Visible;
            ((ComboBoxItem)Items[7]).Visibility = oldshow && newshow ? Visibility.Visible : Visibility.Collapsed;
            oldshow |= newshow;
            newshow = ((ComboBoxItem)Items[10]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[11]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[12]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[13]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[14]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[15]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[16]).Visibility == Visibility.Visible;
            ((ComboBoxItem)Items[9]).Visibility = oldshow && newshow ? Visibility.Visible : Visibility.Collapsed;
            oldshow |= newshow;
            newshow = ((ComboBoxItem)Items[18]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[19]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[20]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[21]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[22]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[23]).Visibility == Visibility.Visible || ((ComboBoxItem)Items[24]).Visibility == Visibility.Visible;
            ((ComboBoxItem)Items[17]).Visibility = oldshow && newshow ? Visibility.Visible : Visibility.Collapsed;
            oldshow |= newshow;
            newshow = ((ComboBoxItem)Items[26]).Visibility == Visibility.Visible;
            ((ComboBoxItem)Items[25]).Visibility = oldshow && newshow ? Visibility.Visible : Visibility.Collapsed;
            oldshow |= newshow;
            newshow = ((ComboBoxItem)Items[28]).Visibility == Visibility.Visible;
            ((ComboBoxItem)Items[27]).Visibility = oldshow && newshow ? Visibility.Visible : Visibility.Collapsed;
            // Without Coste neither separator 29 nor item 30 exists, so this last step is skipped.
            if (!SinCoste)
            {
                oldshow |= newshow;
                newshow = ((ComboBoxItem)Items[30]).Visibility == Visibility.Visible;
                ((ComboBoxItem)Items[29]).Visibility = oldshow && newshow ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // Before the control is loaded the change is ignored and base is not called, so
            // SelectionChanged is not raised while Iniciar fills the list and Reiniciar sets the
            // first selection.
            if (!IsLoaded)
            {
                return;
            }

            // A visible selection is accepted: its tooltip is shown on the closed combo, and base
            // raises the event as usual.
            if (SelectedItem != null && ((ComboBoxItem)SelectedItem).Visibility == Visibility.Visible)
            {
                ToolTip = ((ComboBoxItem)SelectedItem).ToolTip;
                base.OnSelectionChanged(e);
                return;
            }
            var newselec = (ComboBoxItem)null;
            // Otherwise the first item that is not collapsed is selected instead, and the original
            // change is marked handled.
            foreach (CItem it in Items)
            {
                if (it.Visibility != Visibility.Collapsed)
                {
                    if (it != null)
                    {
                        newselec = it;
                        break;
                    }
                }
            }
            SelectedItem = newselec;
            if (SelectedItem != null)
            {
                ToolTip = ((ComboBoxItem)SelectedItem).ToolTip;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Leaves the selection unchanged when the method is not in the list, for example Coste
        /// with SinCoste.
        /// </summary>
        public void Seleccionar(GEnums.Metodos metodo)
        {
            // Separators have a null Valor and are skipped. A collapsed method can still be chosen
            // here; once the control is loaded, OnSelectionChanged then moves the selection to the
            // first item that is not collapsed.
            foreach (CItem it in Items)
            {
                if (it.Valor != null)
                {
                    if ((GEnums.Metodos)it.Valor == metodo)
                    {
                        SelectedItem = it;
                        return;
                    }
                }
            }
        }

        public GEnums.Metodos GetMetodo()
        {
            // Reads the selected value as a byte through GetByte and casts it to the method enum.
            return (GEnums.Metodos)GetByte();
        }
    }
}
