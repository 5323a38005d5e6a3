/*
 * Reshapes each pair of source tables, "<NAME>_UPR" and "<NAME>_COMPUESTO", in an in-memory
 * DataSet to a new column layout. For every base name, CambiarTablas retypes the key columns of
 * the _UPR table and makes id_elemento nullable under the name id_otros_sin_fk. It then spreads
 * each reference into one of eight typed id columns chosen by id_tipo, drops rows of type 12, and
 * sets a composite key. Last, it retypes id_compuesto in the matching _COMPUESTO table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;
using Microsoft.Win32;

namespace ConversionesDatosV3
{
    internal class DSF3_8_0_0DSF3_10_0_0
    {
        static public void ConvertirFuentes(ref System.Data.DataSet importado)
        {
            // Base names only. CambiarTablas appends "_UPR" and later "_COMPUESTO", so both tables
            // of a pair are handled in one call.
            string[] tablas = { "ALMACEN", "COMBUSTIBLE", "ENERGIA", "MATERIAPRIMA", "RESIDUO", "SERVICIO", "USOTERRENO", "VEHICULO" };
            foreach (var tabla in tablas)
            {
                CambiarTablas(ref importado, tabla);
            }
        }

        static void CambiarTablas(ref System.Data.DataSet dsnuevo, string tabla)
        {
            // If the _UPR table is missing, the method returns before touching the _COMPUESTO
            // table of the same name.
            tabla += "_UPR";
            //id,id_tipo(0=fuente simple);id_dataset(fuente original) id_elemento(id de simple)
            if (dsnuevo.Tables.IndexOf(tabla) == -1) return;
            // A column's DataType can't be changed once it holds data, so new columns are added,
            // filled, and then swapped in under the old names.
            dsnuevo.Tables[tabla].Columns.Add("id0", typeof(uint));
            dsnuevo.Tables[tabla].Columns.Add("id_tipo0", typeof(System.Byte));
            foreach (System.Data.DataRow row in dsnuevo.Tables[tabla].Rows)
            {
                // These unboxing casts require id to hold Int32 and id_tipo to hold Int16 values.
                // Any other stored type, or DBNull, throws InvalidCastException.
                row["id0"] = (int)row["id"];
                row["id_tipo0"] = (short)row["id_tipo"];
            }
            // The key is cleared first, because a column that belongs to a constraint can't be
            // removed.
            dsnuevo.Tables[tabla].PrimaryKey = new System.Data.DataColumn[] { };
            dsnuevo.Tables[tabla].Columns.Remove("id");
            dsnuevo.Tables[tabla].Columns.Remove("id_tipo");
            dsnuevo.Tables[tabla].Columns["id0"].ColumnName = "id";
            dsnuevo.Tables[tabla].Columns["id_tipo0"].ColumnName = "id_tipo";
            // Nullable because references of types 1 to 8 are moved out of this column and set to
            // DBNull below.
            dsnuevo.Tables[tabla].Columns["id_elemento"].AllowDBNull = true;
            dsnuevo.Tables[tabla].Columns["id_elemento"].ColumnName = "id_otros_sin_fk";

            dsnuevo.Tables[tabla].Columns.Add(new System.Data.DataColumn("nueva", typeof(bool)) { DefaultValue = false});

            // These eight columns start as null on existing rows. At most one of them gets a value
            // per row, picked by id_tipo.
            dsnuevo.Tables[tabla].Columns.Add("id_almacen", typeof(int));
            dsnuevo.Tables[tabla].Columns.Add("id_combustible", typeof(int));
            dsnuevo.Tables[tabla].Columns.Add("id_energia", typeof(int));
            dsnuevo.Tables[tabla].Columns.Add("id_materiaprima", typeof(int));
            dsnuevo.Tables[tabla].Columns.Add("id_residuo", typeof(int));
            dsnuevo.Tables[tabla].Columns.Add("id_servicio", typeof(int));
            dsnuevo.Tables[tabla].Columns.Add("id_usoterreno", typeof(int));
            dsnuevo.Tables[tabla].Columns.Add("id_vehiculo", typeof(int));

            foreach (System.Data.DataRow row in dsnuevo.Tables[tabla].Rows)
            {
                // A reference is copied into its typed column unless it points at its own dataset
                // within the table of that same kind. Example: in ALMACEN_UPR, a type 1 row with
                // id_dataset 5 and id_otros_sin_fk 5 leaves id_almacen null. The same row in
                // COMBUSTIBLE_UPR gets id_almacen 5. The int casts need both values to be non-null
                // Int32.
                if (row["id_tipo"].ToString() == "1") //ALMACEN
                {
                    if ((int)row["id_dataset"] != (int)row["id_otros_sin_fk"] || tabla != "ALMACEN_UPR")
                        row["id_almacen"] = (int)row["id_otros_sin_fk"];
                }
                if (row["id_tipo"].ToString() == "2") //COMBUSTIBLE
                {
                    if ((int)row["id_dataset"] != (int)row["id_otros_sin_fk"] || tabla != "COMBUSTIBLE_UPR")
                        row["id_combustible"] = (int)row["id_otros_sin_fk"];
                }

                if (row["id_tipo"].ToString() == "3") //ENERGIA
                {
                    if ((int)row["id_dataset"] != (int)row["id_otros_sin_fk"] || tabla != "ENERGIA_UPR")
                        row["id_energia"] = (int)row["id_otros_sin_fk"];
                }

                if (row["id_tipo"].ToString() == "4") //MATERIAPRIMA
                {
                    if ((int)row["id_dataset"] != (int)row["id_otros_sin_fk"] || tabla != "MATERIAPRIMA_UPR")
                        row["id_materiaprima"] = (int)row["id_otros_sin_fk"];
                }

                if (row["id_tipo"].ToString() == "5") //RESIDUO
                {
                    if ((int)row["id_dataset"] != (int)row["id_otros_sin_fk"] || tabla != "RESIDUO_UPR")
                        row["id_residuo"] = (int)row["id_otros_sin_fk"];
                }

                if (row["id_tipo"].ToString() == "6") //SERVICIO
                {
                    if ((int)row["id_dataset"] != (int)row["id_otros_sin_fk"] || tabla != "SERVICIO_UPR")
                        row["id_servicio"] = (int)row["id_otros_sin_fk"];
                }
                
                
                if (row["id_tipo"].ToString() == "7") //USOTERRENO
                {
                    if ((int)row["id_dataset"] != (int)row["id_otros_sin_fk"] || tabla != "USOTERRENO_UPR")
                        row["id_usoterreno"] = (int)row["id_otros_sin_fk"];
                }
                
                
                if (row["id_tipo"].ToString() == "8") //VEHICULO
                {
                    if ((int)row["id_dataset"] != (int)row["id_otros_sin_fk"] || tabla != "VEHICULO_UPR")
                        row["id_vehiculo"] = (int)row["id_otros_sin_fk"];
                }
                
                // Types 1 to 8 now live in their typed columns, so the old value is cleared. Type
                // 0 and types 9 and up keep it in id_otros_sin_fk.
                if ((System.Byte)row["id_tipo"] > 0 && (System.Byte)row["id_tipo"] < 9)
                {
                    row["id_otros_sin_fk"] = System.DBNull.Value;
                }

                // Every existing row gets false, so the pair (id, nueva) can become the key. Key
                // columns can't hold null, and the ids must be unique for the key to be accepted.
                row["nueva"] = false;
            }

            dsnuevo.Tables[tabla].PrimaryKey = new System.Data.DataColumn[] { dsnuevo.Tables[tabla].Columns["id"], dsnuevo.Tables[tabla].Columns["nueva"] };

            // Walks backwards so that RemoveAt doesn't shift rows that haven't been checked yet.
            for (int i = dsnuevo.Tables[tabla].Rows.Count - 1; i >= 0; i--)
            {
                if ((System.Byte)dsnuevo.Tables[tabla].Rows[i]["id_tipo"] == 12)
                    dsnuevo.Tables[tabla].Rows.RemoveAt(i);
            }

            
            // The _COMPUESTO table is looked up without a presence check, so it must exist
            // whenever the _UPR table does. Its id_compuesto values must be Int32 for the cast
            // below.
            tabla = tabla.Replace("_UPR", "_COMPUESTO");
            dsnuevo.Tables[tabla].Columns.Add("id_compuesto0", typeof(uint));
            foreach (System.Data.DataRow row in dsnuevo.Tables[tabla].Rows)
            {
                row["id_compuesto0"] = (int)row["id_compuesto"];
            }
            dsnuevo.Tables[tabla].Columns.Remove("id_compuesto");
            dsnuevo.Tables[tabla].Columns["id_compuesto0"].ColumnName = "id_compuesto";

        }



    }



}
