/*
 * Rewrites four specific ID values in the per-source tables of an imported DataSet, mapping
 * 65535–65538 onto 1048576–1048579 in order. ConvertirFuentes runs both helpers for each of eight
 * fixed table prefixes. The helpers skip tables the DataSet lacks and change matching rows in
 * place.
 */
using System.Data;
using DataSetsBase;


namespace ConversionesDatosV3
{
    class DSF3_12_0_0DSF3_12_2_2
    {
        public static void ConvertirFuentes(ref DataSet importado)
        {
            //CONVERTIR FUENTES
            string[] tablas = { "ALMACEN", "COMBUSTIBLE", "ENERGIA", "MATERIAPRIMA",
                               "RESIDUO", "SERVICIO", "USOTERRENO", "VEHICULO" };

            // Each prefix yields two table names, for example "ENERGIA" gives "ENERGIA_UPR" and
            // "ENERGIA_COMPUESTO".
            foreach (string tabla in tablas)
            {
                //ID otros sin FK
                CambiarTablasUPR(ref importado, tabla + "_UPR");

                //ID compuestos
                CambiarTablaCompuestos(ref importado, tabla + "_COMPUESTO");
            }
        }

        private static void CambiarTablasUPR(ref DataSet dsnuevo, string tabla)
        {
            //La tabla no aparece porque la fuente no se incluye en el ACV original
            if (dsnuevo.Tables.IndexOf(tabla) == -1) return;

            foreach (DataRow dr in dsnuevo.Tables[tabla].Rows)
            {
                // Only rows whose id_tipo is "0" change: id_otros_sin_fk 65536 becomes 1048577,
                // while the same value with another id_tipo stays. The int cast needs the column
                // to hold boxed ints.
                if (dr["id_tipo"].ToString() == "0" && (int)dr["id_otros_sin_fk"] == 65535)
                    dr["id_otros_sin_fk"] = 1048576;
                else if (dr["id_tipo"].ToString() == "0" && (int)dr["id_otros_sin_fk"] == 65536)
                    dr["id_otros_sin_fk"] = 1048577;
                else if (dr["id_tipo"].ToString() == "0" && (int)dr["id_otros_sin_fk"] == 65537)
                    dr["id_otros_sin_fk"] = 1048578;
                else if (dr["id_tipo"].ToString() == "0" && (int)dr["id_otros_sin_fk"] == 65538)
                    dr["id_otros_sin_fk"] = 1048579;
            }
        }

        private static void CambiarTablaCompuestos(ref DataSet dsnuevo, string tabla)
        {
            //La tabla no aparece porque la fuente no se incluye en el ACV original
            if (dsnuevo.Tables.IndexOf(tabla) == -1) return;

            foreach (DataRow dr in dsnuevo.Tables[tabla].Rows)
            {
                // The uint unboxing needs a UInt32 column, so the replacements are uint literals
                // to keep the stored type.
                if ((uint)dr["id_compuesto"] == 65535)
                    dr["id_compuesto"] = 1048576u;
                else if ((uint)dr["id_compuesto"] == 65536)
                    dr["id_compuesto"] = 1048577u;
                else if ((uint)dr["id_compuesto"] == 65537)
                    dr["id_compuesto"] = 1048578u;
                else if ((uint)dr["id_compuesto"] == 65538)
                    dr["id_compuesto"] = 1048579u;
            }
        }
    }
}
