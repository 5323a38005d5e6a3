/*
 * Upgrades data from format 3.14 to 3.16 by renumbering id_compuesto in the _UPR and _COMPUESTO
 * tables of eight resource families. Each row whose id_compuesto appears in a fixed table of
 * old-to-new ids gets the new id. Null ids, unlisted ids and absent tables are left as they are.
 * No row is added or removed, and no other column is touched.
 */
using System;
using System.Data;

namespace ConversionesDatosV3
{
    class DSF3_14_0_0DSF3_16_0_0
    {
        public static void ConvertirFuentes(ref DataSet importado)
        {
            foreach (string tablaR in new string[] { "ALMACEN", "COMBUSTIBLE", "ENERGIA", "MATERIAPRIMA", "RESIDUO", "SERVICIO", "USOTERRENO", "VEHICULO" })
            {
                CambiarTablas(ref importado, tablaR + "_UPR");
                CambiarTablas(ref importado, tablaR + "_COMPUESTO");
            }
        }

        /// <summary>
        /// Both table kinds of a family pass through here, so each must have an id_compuesto column
        /// of type UInt32. IsNull needs the column to exist, and the unboxing cast in the switch
        /// needs that exact type.
        /// </summary>
        static void CambiarTablas(ref DataSet dsnuevo, string tabla)
        {
            if (dsnuevo.Tables.IndexOf(tabla) == -1) return;

            // Each row is visited once and its new id is not looked up again, so renamings never
            // chain. No target id also appears as a source, so running the step twice gives the
            // same result.
            for (int i = dsnuevo.Tables[tabla].Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = dsnuevo.Tables[tabla].Rows[i];

                if (!dr.IsNull("id_compuesto"))
                {
                    // Assigning an int literal lets the DataRow convert it to the column's UInt32
                    // type.
                    switch ((UInt32)dr["id_compuesto"])
                    {
                        // One-to-one replacements: for example, a row holding 10096 ends with
                        // 10091, and one holding 867 ends with 18285.
                        case 10096:
                            dr["id_compuesto"] = 10091;
                            break;
                        case 10165:
                            dr["id_compuesto"] = 79909;
                            break;
                        case 10229:
                            dr["id_compuesto"] = 79996;
                            break;
                        case 10241:
                            dr["id_compuesto"] = 79148;
                            break;
                        case 41148:
                            dr["id_compuesto"] = 104039;
                            break;
                        case 41149:
                            dr["id_compuesto"] = 18955;
                            break;
                        case 41202:
                            dr["id_compuesto"] = 119734;
                            break;
                        case 41103:
                            dr["id_compuesto"] = 40964;
                            break;
                        case 40861:
                            dr["id_compuesto"] = 120131;
                            break;
                        case 40792:
                            dr["id_compuesto"] = 98185;
                            break;
                        case 867:
                            dr["id_compuesto"] = 18285;
                            break;
                        case 76626:
                            dr["id_compuesto"] = 78443;
                            break;
                        case 76203:
                            dr["id_compuesto"] = 78432;
                            break;
                        case 107621:
                            dr["id_compuesto"] = 12703;
                            break;
                        case 114087:
                            dr["id_compuesto"] = 12700;
                            break;
                        case 127804:
                            dr["id_compuesto"] = 78441;
                            break;
                        case 127962:
                            dr["id_compuesto"] = 12704;
                            break;

                        // Ids from 196609 on map many to one: 196609 and 196625 both become 40824,
                        // 196612 and 196631 both become 40819, and 196627, 196632 and 196643 all
                        // become 126126.
                        case 196609:
                            dr["id_compuesto"] = 40824;
                            break;
                        case 196612:
                            dr["id_compuesto"] = 40819;
                            break;
                        case 196631:
                            dr["id_compuesto"] = 40819;
                            break;
                        case 196630:
                            dr["id_compuesto"] = 91748;
                            break;
                        case 196629:
                            dr["id_compuesto"] = 40888;
                            break;
                        case 196627:
                            dr["id_compuesto"] = 126126;
                            break;
                        case 196625:
                            dr["id_compuesto"] = 40824;
                            break;
                        case 196662:
                            dr["id_compuesto"] = 80512;
                            break;
                        case 196649:
                            dr["id_compuesto"] = 88077;
                            break;
                        case 196701:
                            dr["id_compuesto"] = 41200;
                            break;
                        case 196656:
                            dr["id_compuesto"] = 78447;
                            break;
                        case 196632:
                            dr["id_compuesto"] = 126126;
                            break;
                        case 196643:
                            dr["id_compuesto"] = 126126;
                            break;
                        case 196615:
                            dr["id_compuesto"] = 120651;
                            break;

                        // More merges: 196635 joins 196649 at 88077, 196651 joins 196630 at 91748,
                        // 196654 joins 196629 at 40888, and the three consecutive ids 196638 to
                        // 196640 all become 40990.
                        case 196635:
                            dr["id_compuesto"] = 88077;
                            break;
                        case 196651:
                            dr["id_compuesto"] = 91748;
                            break;
                        case 196654:
                            dr["id_compuesto"] = 40888;
                            break;
                        case 196638:
                            dr["id_compuesto"] = 40990;
                            break;
                        case 196639:
                            dr["id_compuesto"] = 40990;
                            break;
                        case 196640:
                            dr["id_compuesto"] = 40990;
                            break;

                        // Two more single renamings outside the ranges above.
                        case 80510:
                            dr["id_compuesto"] = 37272;
                            break;
                        case 126548:
                            dr["id_compuesto"] = 12697;
                            break;

                        // Any other id keeps its value.
                        default:
                            break;
                    }
                }
            }
        }

    }
}
