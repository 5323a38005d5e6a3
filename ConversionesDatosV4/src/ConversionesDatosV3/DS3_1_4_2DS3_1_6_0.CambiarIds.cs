/*
 * Remaps compound ids in the FLUJOELEMENTAL table for the partial class DS3_1_4_2DS3_1_6_0.
 * CambiarIds walks every row and rewrites id_compuesto in place through a fixed lookup written as
 * a switch, and rows whose id has no case keep it. The dataset is changed directly, so any code
 * that runs on it afterwards sees the new ids. The table must already hold its rows when this
 * runs.
 */
using ConversionesDatosV3.AireV3142;


namespace ConversionesDatosV3
{
    partial class DS3_1_4_2DS3_1_6_0
    {
        /// <summary>
        /// Takes the dataset by reference but never replaces it; only id_compuesto values of
        /// existing rows change, so no rows are added or removed and row count and order stay as
        /// they were.
        /// </summary>
        private static void CambiarIds(ref DataSetAire dsnuevo)
        {
            // A foreach over Rows works here because only a field value changes, not the
            // collection; adding or removing rows inside this loop would break the enumeration.
            foreach(DataSetAire.FLUJOELEMENTALRow flr in
                dsnuevo.FLUJOELEMENTAL.Rows)
            {
                // The switch runs once per row, so each old id maps straight to its new id with no
                // chaining. Several old ids share a target: 131453 and 131457 both become 3891,
                // and 131826 and 131830 both become 950. Because of this, the old id cannot be
                // recovered afterwards.
                switch (flr.id_compuesto)
                {
                    // 2023-12-22 Versión 4.0.38
                    // Al haber dividido en 4 subapartados los gases
                    // se cambian los ids tb
                    case 131453:
                        flr.id_compuesto = 3891;
                        break;
                    case 131248:
                        flr.id_compuesto = 3692;
                        break;
                    case 131258:
                        flr.id_compuesto = 3717;
                        break;
                    case 131816:
                        flr.id_compuesto = 878;
                        break;
                    case 131278:
                        flr.id_compuesto = 15790;
                        break;
                    case 131826:
                        flr.id_compuesto = 950;
                        break;
                    case 131858:
                        flr.id_compuesto = 27292;
                        break;
                    case 131749:
                        flr.id_compuesto = 30609;
                        break;
                    case 131814:
                        flr.id_compuesto = 882;
                        break;
                    case 131843:
                        flr.id_compuesto = 833;
                        break;
                    case 131817:
                        flr.id_compuesto = 1004;
                        break;
                    case 131818:
                        flr.id_compuesto = 1005;
                        break;
                    case 131819:
                        flr.id_compuesto = 934;
                        break;
                    case 131820:
                        flr.id_compuesto = 906;
                        break;
                    case 131827:
                        flr.id_compuesto = 951;
                        break;
                    case 131828:
                        flr.id_compuesto = 948;
                        break;
                    case 131829:
                        flr.id_compuesto = 953;
                        break;
                    case 131830:
                        flr.id_compuesto = 950;
                        break;
                    case 131815:
                        flr.id_compuesto = 1008;
                        break;
                    case 131840:
                        flr.id_compuesto = 942;
                        break;
                    case 131841:
                        flr.id_compuesto = 874;
                        break;
                    case 131842:
                        flr.id_compuesto = 922;
                        break;
                    case 131844:
                        flr.id_compuesto = 926;
                        break;
                    case 131845:
                        flr.id_compuesto = 1006;
                        break;
                    case 131846:
                        flr.id_compuesto = 869;
                        break;
                    case 131578:
                        flr.id_compuesto = 977;
                        break;
                    case 131454:
                        flr.id_compuesto = 3892;
                        break;
                    case 131455:
                        flr.id_compuesto = 3888;
                        break;
                    case 131456:
                        flr.id_compuesto = 3885;
                        break;
                    case 131457:
                        flr.id_compuesto = 3891;
                        break;
                    case 131249:
                        flr.id_compuesto = 3693;
                        break;
                    case 131250:
                        flr.id_compuesto = 3689;
                        break;
                    case 131251:
                        flr.id_compuesto = 3685;
                        break;
                    case 131252:
                        flr.id_compuesto = 3692;
                        break;
                    case 131259:
                        flr.id_compuesto = 3718;
                        break;
                    case 131260:
                        flr.id_compuesto = 3714;
                        break;
                    case 131261:
                        flr.id_compuesto = 3710;
                        break;
                    case 131262:
                        flr.id_compuesto = 3717;
                        break;
                    case 131279:
                        flr.id_compuesto = 15791;
                        break;
                    case 131280:
                        flr.id_compuesto = 15787;
                        break;
                    case 131281:
                        flr.id_compuesto = 15783;
                        break;
                    case 131282:
                        flr.id_compuesto = 15790;
                        break;
                    case 131397:
                        flr.id_compuesto = 1007;
                        break;
                    case 131399:
                        flr.id_compuesto = 941;
                        break;
                    // Ids without a case, including any already in the new numbering, pass through
                    // untouched, so running the method twice gives the same result as running it
                    // once.
                    default:
                        break;
                }
            }
        }
    }
}
