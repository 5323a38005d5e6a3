/*
 * Upgrades the source tables of eight resource families, each with a _UPR and a _COMPUESTO table,
 * from data format 3.13 to 3.14. In each family the UPR table is rewritten first. Some negative
 * ids are remapped, and rows of kinds 0, 9 and above 9 are checked against the database through
 * CConversiones. Rows that fail the check are deleted, and the single id_otros_sin_fk column is
 * split into typed columns. The compound table is then filtered by the same kind of check. Missing
 * tables are skipped, and any failed database lookup throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ConversionesDatosV3.BasesDatos.Exportados;

namespace ConversionesDatosV3
{
    class DSF3_13_0_0DSF3_14_0_0
    {
        public static void ConvertirFuentes(ref DataSet importado)
        {
            foreach (string tablaR in new string[] { "ALMACEN", "COMBUSTIBLE", "ENERGIA", "MATERIAPRIMA", "RESIDUO", "SERVICIO", "USOTERRENO", "VEHICULO" })
            {
                CambiarTablasUPR(ref importado, tablaR + "_UPR");
                CambiarTablaCompuestos(ref importado, tablaR + "_COMPUESTO");
            }
        }

        static void CambiarTablasUPR(ref DataSet dsnuevo, string tabla)
        {
            if (dsnuevo.Tables.IndexOf(tabla) == -1) return;

            foreach (DataRow dr in dsnuevo.Tables[tabla].Rows)
            {
                // Only kind 12 rows whose id_otros_sin_fk is a boxed long in this list move to
                // kind 10; a null value fails the pattern and the row is left alone.
                if (dr["id_tipo"].ToString() == "12") //Fantasma
                {
                    if (dr["id_otros_sin_fk"] is long valor)
                    {
                        switch (valor)
                        {
                            case -1057:
                            case -305:
                            case -3633:
                            case -4401:
                            case -3377:
                            case -801:
                            case -4145:
                            case -3889:
                            case -4129:
                            case -3873:
                                dr["id_tipo"] = (byte)10;
                                break;
                        }
                    }

                }

                // This runs after the kind 12 remap, so rows just set to 10 also pass here. For
                // example, -1057 becomes kind 10 above, matches no case below and is negated to
                // 1057 at the end.
                if ((byte)dr["id_tipo"] > 9)
                {
                    if (dr["id_otros_sin_fk"] is long valor)
                    {
                        // Three ids are replaced by fixed positive ids and their kind is set to
                        // 10, so the negation that follows does not touch them.
                        switch (valor)
                        {
                            case -2337:
                                dr["id_otros_sin_fk"] = 23569;
                                dr["id_tipo"] = (byte)10;
                                break;
                            case -2849:
                                dr["id_otros_sin_fk"] = 21777;
                                dr["id_tipo"] = (byte)10;
                                break;
                            case -561:
                                dr["id_otros_sin_fk"] = 10513;
                                dr["id_tipo"] = (byte)10;
                                break;
                        }
                    }

                    // Any id that is still negative is flipped in sign; ids of kinds 9 and below
                    // are left as they are.
                    if (!dr.IsNull("id_otros_sin_fk") && (long)dr["id_otros_sin_fk"] < 0)
                    {
                        dr["id_otros_sin_fk"] = -((long)dr["id_otros_sin_fk"]);
                    }
                }
            }

            using (CConversiones con = new())
            {
                // Walks backwards over the rows and checks each kind with its own CConversiones
                // query. A false return counts as a read error and aborts the whole conversion,
                // while esvalido false marks the row deleted.
                for (int i = dsnuevo.Tables[tabla].Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dsnuevo.Tables[tabla].Rows[i];
                    if (dr["id_tipo"].ToString() == "0")
                    {
                        bool esvalido = false;
                        if (!con.DSF3_13_0_0DSF3_14_0_0_FlujoElementalValido((long)dr["id_otros_sin_fk"], ref esvalido))
                        {
                            throw new Exception("[F85] 3.13 -> 3.14 Database read error");
                        }
                        if (!esvalido) dr.Delete();
                    }
                    else if (dr["id_tipo"].ToString() == "9")
                    {
                        bool esvalido = false;
                        if (!con.DSF3_13_0_0DSF3_14_0_0_EcoinventValido((long)dr["id_otros_sin_fk"], ref esvalido))
                        {
                            throw new Exception("[F97] 3.13 -> 3.14 Database read error");
                        }
                        if (!esvalido) dr.Delete();
                    }
                    else if ((byte)dr["id_tipo"] > 9)
                    {
                        bool esvalido = false;
                        if (!con.DSF3_13_0_0DSF3_14_0_0_FantasmaValido((long)dr["id_otros_sin_fk"], ref esvalido))
                        {
                            throw new Exception("[F109] 3.13 -> 3.14 Database read error");
                        }
                        if (!esvalido) dr.Delete();
                    }
                }
            }

            // The new typed columns start as DBNull, and the loop below fills at most one per row.
            // Kind 9 goes to id_ecoinvent, kind 0 to id_compuesto and kinds above 9 to
            // id_fantasma, while kinds 1 to 8 get none.
            dsnuevo.Tables[tabla].Columns.Add("id_ecoinvent", typeof(UInt64));
            dsnuevo.Tables[tabla].Columns.Add("id_fantasma", typeof(UInt16));
            dsnuevo.Tables[tabla].Columns.Add("id_compuesto", typeof(UInt32));

            foreach (DataRow dr in dsnuevo.Tables[tabla].Rows)
            {
                if (dr["id_tipo"].ToString() == "9")
                {
                    dr["id_ecoinvent"] = (UInt64)(long)dr["id_otros_sin_fk"];
                }
                else if (dr["id_tipo"].ToString() == "0")
                {
                    dr["id_compuesto"] = (UInt32)(long)dr["id_otros_sin_fk"];
                }
                else if ((byte)dr["id_tipo"] > 9)
                {
                    dr["id_fantasma"] = (UInt16)(long)dr["id_otros_sin_fk"];
                }
            }

            // The old column can only be dropped after every id has been copied out, so the copy
            // loop must stay before this line.
            dsnuevo.Tables[tabla].Columns.Remove("id_otros_sin_fk");
        }

        static void CambiarTablaCompuestos(ref DataSet dsnuevo, string tabla)
        {
            if (dsnuevo.Tables.IndexOf(tabla) == -1) return;

            using (CConversiones con = new())
            {
                // Every compound row is checked as an elemental flow by its id_compuesto, which is
                // read as uint and passed as int. Invalid rows are deleted and a failed lookup
                // throws.
                for (int i = dsnuevo.Tables[tabla].Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dsnuevo.Tables[tabla].Rows[i];

                    bool esvalido = false;
                    if (!con.DSF3_13_0_0DSF3_14_0_0_FlujoElementalValido((int)(uint)dr["id_compuesto"], ref esvalido))
                    {
                        throw new Exception("[F155] 3.13 -> 3.14 Database read error");
                    }
                    if (!esvalido) dr.Delete();
                }
            }
        }

    }
}
