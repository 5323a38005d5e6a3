/*
 * Renames the id_<family> column of each _COMPUESTO and _UPR table to id_dataset, for the families
 * ALMACEN through ECOINVENT.
 */
using System;
using System.Data;

namespace ConversionesDatosV3
{
    internal class DSF3_2_1_3DSF3_2_2_0
    {
        enum Tablas : byte { ALMACEN, COMBUSTIBLE, ENERGIA, MATERIAPRIMA, RESIDUO, SERVICIO, USOTERRENO, VEHICULO, ECOINVENT, ECOINVENT_CATEGORIA, FANTASMA };
        public static void ConvertirFuentes(ref DataSet importado)
        {
            // The bound includes ECOINVENT, so ECOINVENT_CATEGORIA and FANTASMA are never visited.
            // Only the table's presence is checked, so its lower-cased id column, e.g. id_almacen,
            // must exist.
            for (Tablas tbl = Tablas.ALMACEN; tbl <= Tablas.ECOINVENT; ++tbl)
            {
                if(importado.Tables.IndexOf(tbl.ToString() + "_COMPUESTO") != -1)
                    importado.Tables[tbl.ToString() + "_COMPUESTO"].Columns["id_" + tbl.ToString().ToLower()].ColumnName = "id_dataset";
                if (importado.Tables.IndexOf(tbl.ToString() + "_UPR") != -1)
                    importado.Tables[tbl.ToString() + "_UPR"].Columns["id_" + tbl.ToString().ToLower()].ColumnName = "id_dataset";
            }
        }
    }
}
