/*
 * Deletes a fixed set of negative id_elemento values from each listed _UPR table: rows with
 * id_tipo "5" lose ids -161 and -129, and rows with id_tipo "6" lose eight others. The row's type
 * decides which list applies, not the table it sits in, and missing tables are skipped.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ConversionesDatosV3
{
    internal class DSF3_1_6_1DSF3_1_6_2
    {
        public static void ConvertirFuentes(ref DataSet importado)
        {
            foreach (string tabla in new string[] { "ALMACEN_UPR", "COMBUSTIBLE_UPR", "ENERGIA_UPR", "MATERIAPRIMA_UPR", "RESIDUO_UPR", "SERVICIO_UPR", "USOTERRENO_UPR", "VEHICULO_UPR"})
                BorrarIds(ref importado, tabla);
        }

        private static void BorrarIds(ref DataSet dsnuevo, string tabla)
        {
            if (dsnuevo.Tables.IndexOf(tabla) == -1)
                return;
            int i = dsnuevo.Tables[tabla].Rows.Count - 1;
            while (i >= 0)
            {
                // The post-decrement reads row i and then steps back, keeping the backward walk so
                // a Delete that shrinks Rows does not move rows not yet visited.
                DataRow dr = dsnuevo.Tables[tabla].Rows[i--];
                if (dr["id_tipo"].ToString() == "5")//SERVICIO_UPR
                {
                    if(new List<int>() { -161, -129 }.IndexOf((int)dr["id_elemento"]) != -1)
                        dr.Delete();
                }
                else if (dr["id_tipo"].ToString() == "6")//USOTERRENO_UPR
                {
                    if (new List<int>() { -1761, -1745, -1265, -1249, -257, -241, -113, -81 }.IndexOf((int)dr["id_elemento"])!=-1)
                        dr.Delete();
                }
            }
        }

    }
}
