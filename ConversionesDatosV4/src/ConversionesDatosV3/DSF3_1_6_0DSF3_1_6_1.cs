/*
 * Deletes from each listed composite and _UPR table every row whose id lies from 196608 up to but
 * not including 262144. In _UPR tables only rows whose id_tipo is "0" are checked. Absent tables
 * are skipped.
 */
using System;
using System.Data;
using System.Linq;

namespace ConversionesDatosV3
{
    internal class DSF3_1_6_0DSF3_1_6_1
    {
        public static void ConvertirFuentes(ref DataSet importado)
        {
            foreach (string tabla in new string[] { "ALMACEN_COMPUESTO", "ALMACEN_UPR", "COMBUSTIBLE_COMPUESTO", "COMBUSTIBLE_UPR", "ENERGIA_COMPUESTO", "ENERGIA_UPR", "MATERIAPRIMA_COMPUESTO", "MATERIAPRIMA_UPR", "RESIDUO_COMPUESTO", "RESIDUO_UPR", "SERVICIO_COMPUESTO", "SERVICIO_UPR", "USOTERRENO_COMPUESTO", "USOTERRENO_UPR", "VEHICULO_COMPUESTO", "VEHICULO_UPR"})
                BorrarIds(ref importado, tabla);
        }

        private static void BorrarIds(ref DataSet dsnuevo, string tabla)
        {
            if (dsnuevo.Tables.IndexOf(tabla) == -1)
                return;
            // Walks from the last row to the first because Delete removes a newly added row from
            // Rows at once, which would shift the indexes of rows still ahead in a forward walk.
            // Other rows are only marked Deleted and stay in place.
            int i = dsnuevo.Tables[tabla].Rows.Count - 1;
            while(i >= 0)
            {
                DataRow dr = dsnuevo.Tables[tabla].Rows[i];
                string campo = "id_compuesto";
                if (tabla.Contains("_UPR"))
                {
                    campo = "id_elemento";
                    if (dr["id_tipo"].ToString() != "0")
                    {
                        i--;
                        continue;//Solo los compuestos
                    }
                }
                if ((int)dr[campo] >= 196608 && (int)dr[campo] < 262144)
                    dr.Delete();
                i--;
            }
        }

    }
}
