using System.Collections.Generic;
using System.Data;

namespace ConversionesDatosV3
{
    class DS3_1_0_0DS3_1_4_2
    {
        public static void ConvertirEntorno(ref ConversionesDatosV3.AireV3100.DataSetAire dsnuevo, ref ConversionesDatosV3.AireV3142.DataSetAire vnueva)
        {
            //ALMACEN-eliminar columnas coste_duracion, idu_coste_duracion, idt_coste_duracion
            dsnuevo.ALMACEN.Columns.Remove(dsnuevo.ALMACEN.coste_duracionColumn);
            dsnuevo.ALMACEN.Columns.Remove(dsnuevo.ALMACEN.idu_coste_duracionColumn);
            // The constraint and relation go first, because a column still used by a relation
            // can't be removed.
            dsnuevo.ALMACEN.Constraints.Remove("FK_HOJACALCULOS_ALMACEN6");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_ALMACEN6");
            dsnuevo.ALMACEN.Columns.Remove(dsnuevo.ALMACEN.idt_coste_duracionColumn);
            //importacion datos
            dsnuevo.VERSION.Rows[0][0] = "3.1.4.2";
            // Child tables (COMBUSTIBLE) come before ELEMENTO: the keys are checked once all rows are in.
            vnueva.EnforceConstraints = false;
            foreach (System.Data.DataTable dtorigen in dsnuevo.Tables)
            {
                foreach (System.Data.DataRow row in dtorigen.Rows)
                {
                    // Every table and remaining column of the source must exist by name in the
                    // target.
                    DataRow newrow = vnueva.Tables[dtorigen.TableName].NewRow();
                    foreach (DataColumn dc in dtorigen.Columns)
                    {
                        newrow[dc.ColumnName] = row[dc.ColumnName];
                    }
                    vnueva.Tables[dtorigen.TableName].Rows.Add(newrow);
                }
            }
            vnueva.EnforceConstraints = true;
        }
    }
}
