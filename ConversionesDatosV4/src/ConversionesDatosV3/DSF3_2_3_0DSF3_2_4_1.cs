/*
 * Renumbers composite elements in every _UPR table: rows with id_tipo "4" whose id_elemento is one
 * of 23 fixed negative values get a new negative value. All other rows and values stay unchanged.
 * Missing tables are skipped, and rows are edited in place, so foreach over Rows is enough.
 */
using System;
using System.Data;
using System.Linq;

namespace ConversionesDatosV3
{
    internal class DSF3_2_3_0DSF3_2_4_1
    {
        public static void ConvertirFuentes(ref DataSet importado)
        {
            foreach (string tabla in new string[] { "ALMACEN_UPR", "COMBUSTIBLE_UPR", "ENERGIA_UPR", "MATERIAPRIMA_UPR", "RESIDUO_UPR", "SERVICIO_UPR", "USOTERRENO_UPR", "VEHICULO_UPR" })
                CambiarIds(ref importado, tabla);
        }

        /// <summary>
        /// There is no default case, so an id already renumbered, such as -98, falls through
        /// unchanged if the method runs again.
        /// </summary>
        private static void CambiarIds(ref DataSet dsnuevo, string tabla)
        {
            if (dsnuevo.Tables.IndexOf(tabla) == -1)
                return;
            foreach (DataRow dr in dsnuevo.Tables[tabla].Rows)
            {
                // Every listed table name contains "_UPR", so in practice the filter is just
                // id_tipo. It is compared as text, which accepts a 4 stored in any integer type.
                if (tabla.Contains("_UPR") && dr["id_tipo"].ToString()!="4")//No son compuestos
                    continue;
                // id_elemento must hold a boxed Int32 for this cast. Old ids run from -7875 down
                // to -8227 in steps of 16 and map onto -98 down to -450 in the same steps, so each
                // new id is the old one plus 7777. For example, -7907 becomes -130 and -8227
                // becomes -450.
                switch ((int)dr["id_elemento"])
                {
                    case -7875:
                        dr["id_elemento"] = -98;
                        break;
                    case -7891:
                        dr["id_elemento"] = -114;
                        break;
                    case -7907:
                        dr["id_elemento"] = -130;
                        break;
                    case -7923:
                        dr["id_elemento"] = -146;
                        break;
                    case -7939:
                        dr["id_elemento"] = -162;
                        break;
                    case -7955:
                        dr["id_elemento"] = -178;
                        break;
                    case -7971:
                        dr["id_elemento"] = -194;
                        break;
                    case -7987:
                        dr["id_elemento"] = -210;
                        break;
                    case -8003:
                        dr["id_elemento"] = -226;
                        break;
                    case -8019:
                        dr["id_elemento"] = -242;
                        break;
                    case -8035:
                        dr["id_elemento"] = -258;
                        break;
                    case -8051:
                        dr["id_elemento"] = -274;
                        break;
                    case -8067:
                        dr["id_elemento"] = -290;
                        break;
                    case -8083:
                        dr["id_elemento"] = -306;
                        break;
                    case -8099:
                        dr["id_elemento"] = -322;
                        break;
                    case -8115:
                        dr["id_elemento"] = -338;
                        break;
                    case -8131:
                        dr["id_elemento"] = -354;
                        break;
                    case -8147:
                        dr["id_elemento"] = -370;
                        break;
                    case -8163:
                        dr["id_elemento"] = -386;
                        break;
                    case -8179:
                        dr["id_elemento"] = -402;
                        break;
                    case -8195:
                        dr["id_elemento"] = -418;
                        break;
                    case -8211:
                        dr["id_elemento"] = -434;
                        break;
                    case -8227:
                        dr["id_elemento"] = -450;
                        break;
                }
            }
        }
    }
}
