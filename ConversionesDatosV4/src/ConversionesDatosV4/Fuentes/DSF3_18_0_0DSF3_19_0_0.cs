/*
 * Migrates 3.18-model user source data to 3.19 in place. Every compound and every UPR carrying a
 * listed id gets a replacement id. Afterwards, entries whose id, as it stands after renaming, is
 * in an eight-id deletion set are removed. Compounds and UPRs use identical rename and deletion
 * tables, written out twice. CDeteccion.ConvertirFuentes calls this before the round trip into the
 * current model and before A_DSF3_21_0_0, so the ids produced here are what that later step
 * matches against. Nothing is returned; the caller's object is changed.
 */
using System.Collections.Generic;
using DataSetsBase.Fuentes;
using static DataSetsBase.DatasetsUsuario;
using DataSetsBase.Fuentes_Comunes;

namespace ConversionesDatosV4.Fuentes
{
    /// <summary>
    /// Only a static method, with no instance state, so calls share nothing except the object they
    /// modify.
    /// </summary>
    internal class DSF3_18_0_0DSF3_19_0_0
    {
        /// <summary>
        /// dsu and dsu.Flujos must not be null; a null Compuestos or UPRs list only skips that
        /// half. In each half the rename loop finishes before deletions are collected, so the
        /// deletion test reads renamed ids, not the original ones.
        /// </summary>
        public static void ConvertirFuentes(AireV3_18_0_0.DataSetsBase.DatasetsUsuario dsu)
        {
            if (dsu.Flujos.Compuestos != null)
            {
                // Declared here but filled only once renaming is complete.
                List<AireV3_18_0_0.DataSetsBase.Fuentes_Comunes.DatasetCompuesto> borrarFY;
                // Entries are changed in place and the list itself is not altered inside this
                // loop, which an active foreach needs.
                foreach (AireV3_18_0_0.DataSetsBase.Fuentes_Comunes.DatasetCompuesto x in dsu.Flujos.Compuestos)
                {
                    // Single pass: each entry is matched at most once and a replaced id is not
                    // looked up again. No target in this table is also a key, so repeated lookup
                    // would give the same result; for example, 196620 becomes 40888 and stays
                    // 40888.
                    switch (x.IdCompuesto)
                    {
                        //PROVISIONALES
                        case 12011: x.IdCompuesto = 119213; break;// eolica sin aprobar
                        case 12005: x.IdCompuesto = 91748; break;// eolica sin aprobar
                        case 79187: x.IdCompuesto = 76191; break;// eolica sin aprobar
                        case 79319: x.IdCompuesto = 40888; break;// fotosolar sin aprobar
                        case 79168: x.IdCompuesto = 40916; break;// hidrólica sin aprobar
                                                               //reutilizacion de compuestos con otro nombre
                        case 41072: x.IdCompuesto = 91748; break;// eolica 41072
                        // Many-to-one: 12005, 41072, 41234, 41089, 17289, 18258, 41188, 196615 and
                        // 196618 all become 91748, so distinct old compounds can end up sharing
                        // one id, and no duplicates are merged here.
                        case 41234: x.IdCompuesto = 91748; break;// eolica 41234
                        case 3989: x.IdCompuesto = 40964; break;
                        case 40729: x.IdCompuesto = 120651; break;// fotosolar 40729
                        case 40733: x.IdCompuesto = 11248; break;
                        case 41005: x.IdCompuesto = 40964; break;
                        case 41089: x.IdCompuesto = 91748; break;
                        case 40921: x.IdCompuesto = 128941; break;
                        case 41059: x.IdCompuesto = 128944; break;
                        // Because 40884 becomes 128942 here, the later 3.21 rule 40884 → 11475
                        // never matches this entry for a 3.18 file. The same holds for 40864,
                        // 79168 and 79319, which both steps list.
                        case 40884: x.IdCompuesto = 128942; break;
                        case 40816: x.IdCompuesto = 40964; break;
                        case 40864: x.IdCompuesto = 120651; break;// fotosolar 40864
                        case 41245: x.IdCompuesto = 36660; break;
                        case 17289: x.IdCompuesto = 91748; break;
                        case 18258: x.IdCompuesto = 91748; break;
                        // Apart from 41188, the keys from here down to 102782 are the eight ids
                        // listed in the deletion switch below.
                        case 128005: x.IdCompuesto = 23788; break;// (sin aprobar)
                        case 115087: x.IdCompuesto = 23796; break;
                        case 125196: x.IdCompuesto = 23792; break; // (sin aprobar)
                        case 120024: x.IdCompuesto = 23795; break;// (sin aprobar)
                        case 41188: x.IdCompuesto = 91748; break;
                        case 124355: x.IdCompuesto = 119670; break;
                        case 81707: x.IdCompuesto = 80221; break;
                        case 127610: x.IdCompuesto = 77045; break;
                        case 102782: x.IdCompuesto = 100955; break;
                        // Keys 196608 to 196684 form a separate block. Ids in its gaps, such as
                        // 196613 or 196622, have no case and keep their value.
                        case 196608: x.IdCompuesto = 97581; break;
                        case 196609: x.IdCompuesto = 87954; break;
                        case 196610: x.IdCompuesto = 100941; break;
                        case 196611: x.IdCompuesto = 117523; break;
                        case 196612: x.IdCompuesto = 92160; break;
                        case 196614: x.IdCompuesto = 114221; break;
                        case 196615: x.IdCompuesto = 91748; break;
                        case 196616: x.IdCompuesto = 88077; break;
                        case 196617: x.IdCompuesto = 126126; break;
                        case 196618: x.IdCompuesto = 91748; break;
                        case 196619: x.IdCompuesto = 119213; break;
                        case 196620: x.IdCompuesto = 40888; break;
                        case 196621: x.IdCompuesto = 40964; break;
                        case 196623: x.IdCompuesto = 118076; break;
                        case 196624: x.IdCompuesto = 40786; break;
                        case 196625: x.IdCompuesto = 104039; break;
                        case 196626: x.IdCompuesto = 119189; break;
                        case 196627: x.IdCompuesto = 119189; break;
                        case 196629: x.IdCompuesto = 40964; break;
                        case 196630: x.IdCompuesto = 107105; break;
                        case 196631: x.IdCompuesto = 41092; break;
                        case 196635: x.IdCompuesto = 119213; break;
                        case 196638: x.IdCompuesto = 120651; break;
                        case 196639: x.IdCompuesto = 79990; break;
                        case 196640: x.IdCompuesto = 40876; break;
                        case 196643: x.IdCompuesto = 40860; break;
                        case 196649: x.IdCompuesto = 119213; break;
                        case 196651: x.IdCompuesto = 126126; break;
                        case 196654: x.IdCompuesto = 40888; break;
                        case 196671: x.IdCompuesto = 40964; break;
                        case 196673: x.IdCompuesto = 40786; break;
                        case 196675: x.IdCompuesto = 120651; break;
                        case 196683: x.IdCompuesto = 40888; break;
                        case 196684: x.IdCompuesto = 40888; break;
                    }
                }

                //y tenemos que borrar los siguientes de fY
                borrarFY = new List<AireV3_18_0_0.DataSetsBase.Fuentes_Comunes.DatasetCompuesto>();
                // Matching entries are collected rather than removed inside this foreach, because
                // collections such as List<T> throw InvalidOperationException when changed during
                // enumeration.
                foreach (AireV3_18_0_0.DataSetsBase.Fuentes_Comunes.DatasetCompuesto y in dsu.Flujos.Compuestos)
                {
                    switch (y.IdCompuesto)
                    {
                        // An entry is collected only if its current id equals one of these eight
                        // values; the entry object itself is added to the helper list.
                        case 81707:
                        case 102782:
                        case 115087:
                        case 120024:
                        case 124355:
                        case 125196:
                        case 127610:
                        case 128005:
                            borrarFY.Add(y);
                            break;
                    }
                }
                // Drains the helper list front to back, calling Remove on Compuestos once per
                // collected entry until the helper list is empty.
                while (borrarFY.Count > 0)
                {
                    dsu.Flujos.Compuestos.Remove(borrarFY[0]);
                    borrarFY.RemoveAt(0);
                }
            }

            // UPRs get the same rename-then-delete treatment as compounds, using their own helper
            // list.
            if (dsu.Flujos.UPRs != null)
            {
                List<AireV3_18_0_0.DataSetsBase.Fuentes.DatasetUPR> borrarUPR;
                foreach (AireV3_18_0_0.DataSetsBase.Fuentes.DatasetUPR x in dsu.Flujos.UPRs)
                {
                    // Null ids are skipped before the switch, so such UPRs are neither renamed nor
                    // deleted.
                    if (x.IdCompuesto != null)
                    {
                        // Copy of the compound table; the two are kept identical, so edit them
                        // together.
                        switch (x.IdCompuesto)
                        {
                            //PROVISIONALES
                            case 12011: x.IdCompuesto = 119213; break;// eolica sin aprobar
                            case 12005: x.IdCompuesto = 91748; break;// eolica sin aprobar
                            case 79187: x.IdCompuesto = 76191; break;// eolica sin aprobar
                            case 79319: x.IdCompuesto = 40888; break;// fotosolar sin aprobar
                            case 79168: x.IdCompuesto = 40916; break;// hidrólica sin aprobar
                                                                     //reutilizacion de compuestos con otro nombre
                            case 41072: x.IdCompuesto = 91748; break;// eolica 41072
                            case 41234: x.IdCompuesto = 91748; break;// eolica 41234
                            case 3989: x.IdCompuesto = 40964; break;
                            case 40729: x.IdCompuesto = 120651; break;// fotosolar 40729
                            case 40733: x.IdCompuesto = 11248; break;
                            case 41005: x.IdCompuesto = 40964; break;
                            case 41089: x.IdCompuesto = 91748; break;
                            case 40921: x.IdCompuesto = 128941; break;
                            case 41059: x.IdCompuesto = 128944; break;
                            // As in the compound table, 40884 goes to 128942, not to the 11475
                            // used by the later 3.21 step.
                            case 40884: x.IdCompuesto = 128942; break;
                            case 40816: x.IdCompuesto = 40964; break;
                            case 40864: x.IdCompuesto = 120651; break;// fotosolar 40864
                            case 41245: x.IdCompuesto = 36660; break;
                            case 17289: x.IdCompuesto = 91748; break;
                            case 18258: x.IdCompuesto = 91748; break;
                            case 128005: x.IdCompuesto = 23788; break;// (sin aprobar)
                            case 115087: x.IdCompuesto = 23796; break;
                            case 125196: x.IdCompuesto = 23792; break; // (sin aprobar)
                            case 120024: x.IdCompuesto = 23795; break;// (sin aprobar)
                            case 41188: x.IdCompuesto = 91748; break;
                            case 124355: x.IdCompuesto = 119670; break;
                            case 81707: x.IdCompuesto = 80221; break;
                            case 127610: x.IdCompuesto = 77045; break;
                            case 102782: x.IdCompuesto = 100955; break;
                            case 196608: x.IdCompuesto = 97581; break;
                            case 196609: x.IdCompuesto = 87954; break;
                            case 196610: x.IdCompuesto = 100941; break;
                            case 196611: x.IdCompuesto = 117523; break;
                            case 196612: x.IdCompuesto = 92160; break;
                            case 196614: x.IdCompuesto = 114221; break;
                            case 196615: x.IdCompuesto = 91748; break;
                            case 196616: x.IdCompuesto = 88077; break;
                            case 196617: x.IdCompuesto = 126126; break;
                            case 196618: x.IdCompuesto = 91748; break;
                            case 196619: x.IdCompuesto = 119213; break;
                            case 196620: x.IdCompuesto = 40888; break;
                            case 196621: x.IdCompuesto = 40964; break;
                            case 196623: x.IdCompuesto = 118076; break;
                            case 196624: x.IdCompuesto = 40786; break;
                            case 196625: x.IdCompuesto = 104039; break;
                            case 196626: x.IdCompuesto = 119189; break;
                            case 196627: x.IdCompuesto = 119189; break;
                            case 196629: x.IdCompuesto = 40964; break;
                            case 196630: x.IdCompuesto = 107105; break;
                            case 196631: x.IdCompuesto = 41092; break;
                            case 196635: x.IdCompuesto = 119213; break;
                            case 196638: x.IdCompuesto = 120651; break;
                            case 196639: x.IdCompuesto = 79990; break;
                            case 196640: x.IdCompuesto = 40876; break;
                            case 196643: x.IdCompuesto = 40860; break;
                            case 196649: x.IdCompuesto = 119213; break;
                            case 196651: x.IdCompuesto = 126126; break;
                            case 196654: x.IdCompuesto = 40888; break;
                            case 196671: x.IdCompuesto = 40964; break;
                            case 196673: x.IdCompuesto = 40786; break;
                            case 196675: x.IdCompuesto = 120651; break;
                            case 196683: x.IdCompuesto = 40888; break;
                            case 196684: x.IdCompuesto = 40888; break;
                        }
                    }
                }

                //y tenemos que borrar los siguientes de fY
                borrarUPR = new List<AireV3_18_0_0.DataSetsBase.Fuentes.DatasetUPR>();
                // Same deferred-deletion pattern as for compounds, tested against the UPR ids
                // after renaming.
                foreach (AireV3_18_0_0.DataSetsBase.Fuentes.DatasetUPR y in dsu.Flujos.UPRs)
                {
                    // A null id cannot equal any deletion id, so such UPRs always stay.
                    if (y.IdCompuesto != null)
                    {
                        switch (y.IdCompuesto)
                        {
                            case 81707:
                            case 102782:
                            case 115087:
                            case 120024:
                            case 124355:
                            case 125196:
                            case 127610:
                            case 128005:
                                borrarUPR.Add(y);
                                break;
                        }
                    }
                }
                // Empties borrarUPR one entry at a time, removing each entry from dsu.Flujos.UPRs.
                while (borrarUPR.Count > 0)
                {
                    dsu.Flujos.UPRs.Remove(borrarUPR[0]);
                    borrarUPR.RemoveAt(0);
                }
            }
        }
    }
}
