using System.Collections.Generic;

namespace ConversionesDatosV3
{
    internal partial class DSF3_12_2_2DSF3_13_0_0
    {
        /// <summary>
        /// Convierte las fuentes de version v3.12.2.2 a v3.13.0.0.
        /// </summary>
        /// <param name="importado">Conjunto de datos que contiene las fuentes de la base de datos importada.</param>
        public static void ConvertirFuentes(ref System.Data.DataSet importado)
        {

            // Predecesor: v3.12.2.2
            // Sucesor: v3.13.0.0
            List<string> tablas = new List<string>
            {
                "ALMACEN",
                "COMBUSTIBLE",
                "ENERGIA",
                "MATERIAPRIMA",
                "RESIDUO",
                "SERVICIO",
                "USOTERRENO",
                "VEHICULO"
            };
            // Each category name is passed to CambiarTablas one at a time, in list order, and
            // every call modifies the same DataSet through the reference, so later calls see the
            // changes made by earlier ones.
            foreach (string tabla in tablas)
            {
                CambiarTablas(ref importado, tabla);
            }
        }

        /// <summary>
        /// Widens id_otros_sin_fk of the family's _UPR table from Int32 to Int64, keeping each value
        /// (a null stays null), since the 3.13.0.0 sources read that column as a long. A family
        /// without the table is skipped.
        /// </summary>
        static void CambiarTablas(ref System.Data.DataSet dsnuevo, string tabla)
        {
            if (dsnuevo.Tables.IndexOf(tabla + "_UPR") == -1) return;

            System.Data.DataTable upr = dsnuevo.Tables[tabla + "_UPR"];
            // A column's type cannot change once the table holds rows, so the new column is filled
            // beside the old one and takes its name afterwards.
            upr.Columns.Add("id_otros_sin_fk2", typeof(System.Int64));
            foreach (System.Data.DataRow dr in upr.Rows)
            {
                if (!dr.IsNull("id_otros_sin_fk"))
                    dr["id_otros_sin_fk2"] = (System.Int64)(int)dr["id_otros_sin_fk"];
            }
            upr.Columns.Remove("id_otros_sin_fk");
            upr.Columns["id_otros_sin_fk2"].ColumnName = "id_otros_sin_fk";
        }
    }
}
