/*
 * Handles composite rows whose negative id has 1 in its lowest four bits. In the _UPR tables, such
 * rows with id_tipo "5" or "6" get a re-encoded id and a new type. In the SERVICIO and RESIDUO
 * tables, the matching rows are deleted.
 */
using System;
using System.Data;
using System.Linq;

namespace ConversionesDatosV3
{
    internal class DSF3_2_2_0DSF3_2_3_0
    {
        public static void ConvertirFuentes(ref DataSet importado)
        {
            foreach (string tabla in new string[] { "SERVICIO", "RESIDUO", "ALMACEN_UPR", "COMBUSTIBLE_UPR", "ENERGIA_UPR", "MATERIAPRIMA_UPR", "RESIDUO_UPR", "SERVICIO_UPR", "USOTERRENO_UPR", "VEHICULO_UPR" })
                CambiarIds(ref importado, tabla);
        }

        private static void CambiarIds(ref DataSet dsnuevo, string tabla)
        {
            if (dsnuevo.Tables.IndexOf(tabla) == -1)
                return;
            if (tabla.Contains("_UPR"))
            {
                foreach (DataRow dr in dsnuevo.Tables[tabla].Rows)
                {
                    // Example: id_elemento -161 has magnitude 161, and 161 & 15 is 1. Then 161 >>
                    // 4 is 10, 10 << 8 is 2560, and OR 17 gives 2577, so the row becomes -2577
                    // with id_tipo 11. Shift binds tighter than OR.
                    if (dr["id_tipo"].ToString() == "5" && (int)dr["id_elemento"] < 0 && (-(int)dr["id_elemento"] & 15) == 1)//SERVICIO_UPR
                    {
                        dr["id_elemento"] = -((-(int)dr["id_elemento"] >> 4) << 8 | 17);
                        dr["id_tipo"] = (short)11;
                    }
                    else if (dr["id_tipo"].ToString() == "6" && (int)dr["id_elemento"] < 0 && (-(int)dr["id_elemento"] & 15) == 1)//USOTERRENO_UPR
                    {
                        dr["id_elemento"] = -((-(int)dr["id_elemento"] >> 4) << 8 | 17); ;
                        // This is the same re-encoding as the type-5 branch, but land-use rows
                        // take type 10, written as a short.
                        dr["id_tipo"] = (short)10;
                    }
                }
            }
            else
            {
                // Walks backwards so that rows removed by Delete do not shift the ones still to
                // visit. A row with id -161 here is deleted.
                int i = dsnuevo.Tables[tabla].Rows.Count - 1;
                while (i >= 0)
                {
                    DataRow dr = dsnuevo.Tables[tabla].Rows[i--];
                    if ((int)dr["id"] < 0 && (-(int)dr["id"] & 15) == 1)//SERVICIO
                        dr.Delete();
                }
            }
        }

    }
}
