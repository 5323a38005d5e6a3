/*
 * Rewrites elemental-flow ids in a DatasetACV in place, then drops some flow records. For each
 * Elemento with a non-null FlujoElementalFK, it makes two passes over the same collection. The
 * first switch maps listed old ids to new ones. The second collects flows whose id, as the first
 * pass left it, is in a fixed set, and removes them from the element. The order matters because
 * the second pass reads ids the first has already rewritten. The dataset object is changed
 * directly and nothing is returned.
 */
using System.Collections.Generic;

using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;

namespace ConversionesDatosV4.ACVs
{
    /// <summary>
    /// Holds no state and only one static method; callers pass in the dataset to convert.
    /// </summary>
    internal class DS3_18_0_0DS3_19_0_0
    {
        /// <summary>
        /// Corregir flujo y deriva.
        /// </summary>
        public static void ConvertirEntorno(DatasetACV dsantiguo)
        {
            #region 19_0_0

            // A null Elementos leaves the dataset unchanged, and an element whose FlujoElementalFK
            // is null skips both passes.
            if (dsantiguo.Elementos != null)
                foreach (Elemento e in dsantiguo.Elementos)
                    if (e.FlujoElementalFK != null)
                    {
                        #region CATEGORIZACIÓN DE ITEMS

                        // Each flow is tested once against its current id, and ids that are not
                        // listed fall through unchanged. No target value appears as a case label,
                        // so no id is rewritten twice and a second call leaves the ids as they
                        // are. Several old ids converge on one target, so an element can end up
                        // with more than one flow carrying the same id; this method does not merge
                        // them.
                        foreach (FlujoElemental fe in e.FlujoElementalFK)
                            switch (fe.IdFlujoElemental)
                            {
                                //Cambios por baja de países duplicados de Ecoinvent.
                                case 12011:
                                    // 12011 becomes 119213, the same target that 196619, 196635
                                    // and 196649 map to further down.
                                    fe.IdFlujoElemental = 119213;

                                    break;

                                case 12005:
                                    fe.IdFlujoElemental = 91748;

                                    break;

                                //"0000025758" "Electricity, high voltage {PT} | electricity production, wind, >3MW turbine, onshore | APOS, U"; //Producción_electricidad.
                                case 79187:
                                    fe.IdFlujoElemental = 76191;

                                    break;

                                // 79319 maps to 40888 here; 196620, 196654, 196683 and 196684
                                // share that target.
                                case 79319:
                                    fe.IdFlujoElemental = 40888;

                                    break;

                                case 79168: //Fuera.
                                    fe.IdFlujoElemental = 40916;

                                    break;

                                // Nine ids collapse to 91748: 12005, 41072, 41234, 41089, 17289,
                                // 18258, 41188, 196615 and 196618. For example, a flow that starts
                                // at 41234 ends with the same id, 91748, as one that started at
                                // 12005.
                                case 41072:
                                    fe.IdFlujoElemental = 91748;

                                    break;

                                case 41234:
                                    fe.IdFlujoElemental = 91748;

                                    break;

                                // 3989, 41005, 40816, 196621, 196629 and 196671 all map to 40964.
                                case 3989:
                                    fe.IdFlujoElemental = 40964;

                                    break;

                                // 40729, 40864, 196638 and 196675 all become 120651.
                                case 40729:
                                    fe.IdFlujoElemental = 120651;

                                    break;

                                case 40733:
                                    fe.IdFlujoElemental = 11248;

                                    break;

                                case 41005:
                                    fe.IdFlujoElemental = 40964;

                                    break;

                                case 41089:
                                    fe.IdFlujoElemental = 91748;

                                    break;

                                case 40921:
                                    fe.IdFlujoElemental = 128941;

                                    break;

                                case 41059:
                                    fe.IdFlujoElemental = 128944;

                                    break;

                                case 40884:
                                    fe.IdFlujoElemental = 128942;

                                    break;

                                case 40816:
                                    fe.IdFlujoElemental = 40964;

                                    break;

                                case 40864:
                                    fe.IdFlujoElemental = 120651;

                                    break;

                                case 41245:
                                    fe.IdFlujoElemental = 36660;

                                    break;

                                case 17289:
                                    fe.IdFlujoElemental = 91748;

                                    break;

                                case 18258:
                                    fe.IdFlujoElemental = 91748;

                                    break;

                                case 128005:
                                    fe.IdFlujoElemental = 23788;

                                    break;

                                case 115087:
                                    fe.IdFlujoElemental = 23796;

                                    break;

                                case 125196:
                                    fe.IdFlujoElemental = 23792;

                                    break;

                                case 120024:
                                    fe.IdFlujoElemental = 23795;

                                    break;

                                case 41188:
                                    fe.IdFlujoElemental = 91748;

                                    break;

                                case 124355:
                                    fe.IdFlujoElemental = 119670;

                                    break;

                                case 81707:
                                    fe.IdFlujoElemental = 80221;

                                    break;

                                case 127610:
                                    fe.IdFlujoElemental = 77045;

                                    break;

                                case 102782:
                                    fe.IdFlujoElemental = 100955;

                                    break;

                                #region FLUJOS DE FORMULACIÓN ACTUALES CON CODIFICACIÓN <> 0x00000000

                                // The ids from 196608 to 196684 are listed with gaps, and an id in
                                // that span with no case, such as 196613 or 196622, keeps its
                                // value. Some pairs share a target: 196626 and 196627 both become
                                // 119189, and 196683 and 196684 both become 40888.
                                case 196608:
                                    fe.IdFlujoElemental = 97581;

                                    break;

                                case 196609:
                                    fe.IdFlujoElemental = 87954;

                                    break;

                                case 196610:
                                    fe.IdFlujoElemental = 100941;

                                    break;

                                case 196611:
                                    fe.IdFlujoElemental = 117523;

                                    break;

                                case 196612:
                                    fe.IdFlujoElemental = 92160;

                                    break;

                                case 196614:
                                    fe.IdFlujoElemental = 114221;

                                    break;

                                case 196615:
                                    fe.IdFlujoElemental = 91748;

                                    break;

                                case 196616:
                                    fe.IdFlujoElemental = 88077;

                                    break;

                                // 196617 and 196651 both map to 126126.
                                case 196617:
                                    fe.IdFlujoElemental = 126126;

                                    break;

                                case 196618:
                                    fe.IdFlujoElemental = 91748;

                                    break;

                                case 196619:
                                    fe.IdFlujoElemental = 119213;

                                    break;

                                case 196620:
                                    fe.IdFlujoElemental = 40888;

                                    break;

                                case 196621:
                                    fe.IdFlujoElemental = 40964;

                                    break;

                                case 196623:
                                    fe.IdFlujoElemental = 118076;

                                    break;

                                // 196624 and 196673 both become 40786.
                                case 196624:
                                    fe.IdFlujoElemental = 40786;

                                    break;

                                case 196625:
                                    fe.IdFlujoElemental = 104039;

                                    break;

                                case 196626:
                                    fe.IdFlujoElemental = 119189;

                                    break;

                                case 196627:
                                    fe.IdFlujoElemental = 119189;

                                    break;

                                case 196629:
                                    fe.IdFlujoElemental = 40964;

                                    break;

                                case 196630:
                                    fe.IdFlujoElemental = 107105;

                                    break;

                                case 196631:
                                    fe.IdFlujoElemental = 41092;

                                    break;

                                case 196635:
                                    fe.IdFlujoElemental = 119213;

                                    break;

                                case 196638:
                                    fe.IdFlujoElemental = 120651;

                                    break;

                                case 196639:
                                    fe.IdFlujoElemental = 79990;

                                    break;

                                case 196640:
                                    fe.IdFlujoElemental = 40876;

                                    break;

                                case 196643:
                                    fe.IdFlujoElemental = 40860;

                                    break;

                                case 196649:
                                    fe.IdFlujoElemental = 119213;

                                    break;

                                case 196651:
                                    fe.IdFlujoElemental = 126126;

                                    break;

                                case 196654:
                                    fe.IdFlujoElemental = 40888;

                                    break;

                                case 196671:
                                    fe.IdFlujoElemental = 40964;

                                    break;

                                case 196673:
                                    fe.IdFlujoElemental = 40786;

                                    break;

                                case 196675:
                                    fe.IdFlujoElemental = 120651;

                                    break;

                                case 196683:
                                    fe.IdFlujoElemental = 40888;

                                    break;

                                case 196684:
                                    fe.IdFlujoElemental = 40888;

                                    break;

                                #endregion FLUJOS DE FORMULACIÓN ACTUALES CON CODIFICACIÓN <> 0x00000000
                            }

                        #endregion CATEGORIZACIÓN DE ITEMS

                        #region OPTIMIZACIÓN DE REGISTROS MÚLTIPLES CON FLUJO EQUIVALENTE EN DOUBLE FUNCTION

                        // Matching flows are gathered first and removed only after the foreach
                        // ends. This keeps FlujoElementalFK from being modified while it is
                        // enumerated, which standard .NET collections reject with an exception.
                        List<FlujoElemental> lfelminar = new();

                        // This pass tests each flow's id after the first switch has rewritten it,
                        // not its original id. Every flow object carrying a listed id is queued
                        // separately, so several flows with the same id are all removed.
                        foreach (FlujoElemental fe in e.FlujoElementalFK)
                            switch (fe.IdFlujoElemental)
                            {
                                // These eight ids are the only ones removed; an element holding
                                // none of them keeps all its flows.
                                case 81707:
                                case 102782:
                                case 115087:
                                case 120024:
                                case 124355:
                                case 125196:
                                case 127610:
                                case 128005:
                                    lfelminar.Add(fe);

                                    break;
                            }

                        // Drains the list from the front. Each queued flow is passed to Remove and
                        // then dropped from the list whether or not Remove found it, so the loop
                        // ends after exactly one step per queued flow.
                        while (lfelminar.Count > 0)
                        {
                            // The queued items are the same object references taken from this
                            // collection during the pass above.
                            e.FlujoElementalFK.Remove(lfelminar[0]);
                            lfelminar.RemoveAt(0);
                        }

                        #endregion OPTIMIZACIÓN DE REGISTROS MÚLTIPLES CON FLUJO EQUIVALENTE EN DOUBLE FUNCTION
                    }

            #endregion 19_0_0
        }
    }
}
