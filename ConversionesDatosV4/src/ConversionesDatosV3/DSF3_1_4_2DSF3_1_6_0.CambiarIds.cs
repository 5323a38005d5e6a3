/*
 * Remaps old composite identifiers to new ones inside one table of an imported DataSet, editing
 * row values in place. The caller passes a table name, and a missing table is ignored. In tables
 * whose name contains "_UPR", only rows with id_tipo "0" are touched and the id lives in
 * id_elemento; other tables use id_compuesto. Any id not listed in the switch is left as it is.
 */
using System;
using System.Data;
using System.Linq;

namespace ConversionesDatosV3
{
    internal partial class DSF3_1_4_2DSF3_1_6_0
    {
        /// <summary>
        /// Each visited id value must be stored as a boxed Int32, because the (int) cast unboxes
        /// and throws InvalidCastException for any other type, including DBNull. The method never
        /// reassigns dsnuevo, so only the row changes reach the caller.
        /// </summary>
        private static void CambiarIds(ref DataSet dsnuevo, string tabla)
        {
            if (dsnuevo.Tables.IndexOf(tabla) == -1)
                return;
            // Only field values are changed and no rows are added or removed, so enumerating Rows
            // with foreach stays valid.
            foreach (DataRow dr in dsnuevo.Tables[tabla].Rows)
            {
                string campo = "id_compuesto";
                // This is a substring test, so any table name containing "_UPR" switches both the
                // column and the id_tipo filter. The choice depends only on tabla but is repeated
                // for every row.
                if (tabla.Contains("_UPR"))
                {
                    campo = "id_elemento";
                    // id_tipo is compared as text, so a 0 stored in any integer type passes. Rows
                    // of any other type keep their id_elemento untouched, and a DBNull type
                    // becomes "" and is skipped too.
                    if (dr["id_tipo"].ToString() != "0")
                        continue;//Solo los compuestos
                }
                // The mapping is many-to-one in places: 131453 and 131457 both become 3891, 131826
                // and 131830 both become 950, 131248 and 131252 both become 3692, 131258 and
                // 131262 both become 3717, and 131278 and 131282 both become 15790. The old id
                // therefore cannot be recovered afterwards. Example: a _UPR row with id_tipo "0"
                // and id_elemento 131454 leaves with 3892.
                switch ((int)dr[campo])
                {
                    case 131453:
                        dr[campo] = 3891;
                        break;
                    case 131248:
                        dr[campo] = 3692;
                        break;
                    case 131258:
                        dr[campo] = 3717;
                        break;
                    case 131816:
                        dr[campo] = 878;
                        break;
                    case 131278:
                        dr[campo] = 15790;
                        break;
                    case 131826:
                        dr[campo] = 950;
                        break;
                    case 131858:
                        dr[campo] = 27292;
                        break;
                    case 131749:
                        dr[campo] = 30609;
                        break;
                    case 131814:
                        dr[campo] = 882;
                        break;
                    case 131843:
                        dr[campo] = 833;
                        break;
                    case 131817:
                        dr[campo] = 1004;
                        break;
                    case 131818:
                        dr[campo] = 1005;
                        break;
                    case 131819:
                        dr[campo] = 934;
                        break;
                    case 131820:
                        dr[campo] = 906;
                        break;
                    case 131827:
                        dr[campo] = 951;
                        break;
                    case 131828:
                        dr[campo] = 948;
                        break;
                    case 131829:
                        dr[campo] = 953;
                        break;
                    case 131830:
                        dr[campo] = 950;
                        break;
                    case 131815:
                        dr[campo] = 1008;
                        break;
                    case 131840:
                        dr[campo] = 942;
                        break;
                    case 131841:
                        dr[campo] = 874;
                        break;
                    case 131842:
                        dr[campo] = 922;
                        break;
                    case 131844:
                        dr[campo] = 926;
                        break;
                    case 131845:
                        dr[campo] = 1006;
                        break;
                    case 131846:
                        dr[campo] = 869;
                        break;
                    case 131578:
                        dr[campo] = 977;
                        break;


                    case 131454:
                        dr[campo] = 3892;
                        break;
                    case 131455:
                        dr[campo] = 3888;
                        break;
                    case 131456:
                        dr[campo] = 3885;
                        break;
                    case 131457:
                        dr[campo] = 3891;
                        break;
                    case 131249:
                        dr[campo] = 3693;
                        break;
                    case 131250:
                        dr[campo] = 3689;
                        break;
                    case 131251:
                        dr[campo] = 3685;
                        break;
                    case 131252:
                        dr[campo] = 3692;
                        break;
                    case 131259:
                        dr[campo] = 3718;
                        break;
                    case 131260:
                        dr[campo] = 3714;
                        break;
                    case 131261:
                        dr[campo] = 3710;
                        break;
                    case 131262:
                        dr[campo] = 3717;
                        break;
                    case 131279:
                        dr[campo] = 15791;
                        break;
                    case 131280:
                        dr[campo] = 15787;
                        break;
                    case 131281:
                        dr[campo] = 15783;
                        break;
                    case 131282:
                        dr[campo] = 15790;
                        break;
                    case 131397:
                        dr[campo] = 1007;
                        break;
                    case 131399:
                        dr[campo] = 941;
                        break;

                }
            }
        }

    }
}
