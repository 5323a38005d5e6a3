/*
 * Rewrites the XML record stored as bytes in each ENTORNO row's datos column, replacing an
 * ENTORNO_CLIMA table with an ENTORNO_NORMATIVA table plus id_hcarbono, id_hambiental and id_hagua
 * columns. Each record is parsed into a temporary DataSet, changed only when ENTORNO_CLIMA is
 * present, and serialized back into its own row. It returns false on the first record it cannot
 * read or write, with earlier rows already rewritten.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;

namespace V2aV3
{
    public static class CImportarAdjuntos
    {
        public static bool PreConvertirNormativa(ref DataSet datos)
        {
            foreach (DataRow rEntorno in datos.Tables["ENTORNO"].Rows)
            {
                using (DataSet dsEntorno = new DataSet())
                {
                    MemoryStream desEntorno = new MemoryStream();
                    BinaryWriter swEntorno = new BinaryWriter(desEntorno);
                    try
                    {
                        swEntorno.Write((byte[])rEntorno["datos"]);
                        // The stream is rewound before ReadXml. A cell that is not byte[], or
                        // bytes that are not valid XML, make the method return false without a
                        // message.
                        swEntorno.Flush(); desEntorno.Seek(0, SeekOrigin.Begin); dsEntorno.ReadXml(desEntorno);
                    }
                    catch { return false; }
                    finally { swEntorno.Close(); } 

                    if (dsEntorno.Tables.IndexOf("ENTORNO_CLIMA") >= 0)
                    {
                        dsEntorno.Tables.Add("ENTORNO_NORMATIVA");
                        dsEntorno.Tables["ENTORNO_NORMATIVA"].Columns.Add("id", typeof(byte));
                        dsEntorno.Tables["ENTORNO_NORMATIVA"].Columns.Add("archivo", typeof(string));
                        // Only the first ENTORNO_CLIMA row is used. Its id_normativa, read as a
                        // string, is parsed to byte outside any try, so a non-numeric value throws
                        // instead of returning false.
                        dsEntorno.Tables["ENTORNO_NORMATIVA"].Rows.Add(new object[] { byte.Parse((string)dsEntorno.Tables["ENTORNO_CLIMA"].Rows[0]["id_normativa"]), (string)dsEntorno.Tables["ENTORNO_CLIMA"].Rows[0]["texto"] });
                        dsEntorno.Tables["ENTORNO"].Columns.Add("id_hcarbono", typeof(byte));
                        dsEntorno.Tables["ENTORNO"].Rows[0]["id_hcarbono"] = dsEntorno.Tables["ENTORNO_CLIMA"].Rows[0]["id_normativa"];
                        dsEntorno.Tables["ENTORNO"].Columns.Add("id_hambiental", typeof(byte));
                        dsEntorno.Tables["ENTORNO"].Rows[0]["id_hambiental"] = 7;
                        dsEntorno.Tables["ENTORNO"].Columns.Add("id_hagua", typeof(byte));
                        dsEntorno.Tables["ENTORNO"].Rows[0]["id_hagua"] = 10;
                        dsEntorno.Tables.Remove("ENTORNO_CLIMA");
                        using (MemoryStream desdatos = new MemoryStream())
                        {
                            try
                            {
                                dsEntorno.WriteXml(desdatos);
                                desdatos.Seek(0, SeekOrigin.Begin);
                                rEntorno["datos"] = desdatos.ToArray();
                            }
                            catch (Exception ex)
                            {
                                GMsj.MsgBox.Ver(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }
    }
}
