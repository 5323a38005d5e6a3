/*
 * Upgrades an XML study held in a MemoryStream, step by step, to a newer schema, and upgrades the
 * sources data of a DataSet that is already loaded. ConvertirEntorno first reads the stream into
 * an untyped DataSet to look for the ENTORNO and VERSION tables. Each upgrade step then loads the
 * typed data set for its schema, calls that step's converter, empties and rewrites the stream, and
 * rewinds it. Each step finishes by setting `actual` to the next version, so the following `if`
 * picks it up. The stream is the only state the steps share, and every step must leave it at
 * position 0 holding the XML it just wrote. ConvertirFuentes reads a version from XmlVersion and
 * runs one or two conversions on the DataSet it is given.
 */
using ConversionesDatosV2.AireV2;
using ConversionesDatosV2.AireV2220;
using ConversionesDatosV2.AireV2230;
using ConversionesDatosV2.AireV2300;
using System;
using System.Data;
using System.IO;

namespace ConversionesDatosV2
{
    internal static class CDeteccion
    {
        /// <summary>
        /// The stream's content is replaced, not the stream object. esV3 is only ever set to true,
        /// so on every other path it keeps the caller's value. Reading starts at the stream's
        /// current position, so the caller should pass it rewound.
        /// </summary>
        public static void ConvertirEntorno(ref MemoryStream archivo, ref bool esV3)
        {
            // An untyped DataSet infers its tables from the XML, so any version can be read into
            // it to inspect its tables.
            DataSet ds = new DataSet();
            AireV2300.DataSetAire aire_v2300 = null;
            AireV2230.DataSetAire aire_v2230 = null; 
            AireV2220.DataSetAire aire_v2220 = null;
            AireV2.DataSetAire aire_v2 = null;
            try
            {
                ds.ReadXml(archivo);
                // Rewind after the probe read, because every later ReadXml starts from the current
                // position.
                archivo.Seek(0, SeekOrigin.Begin);
                // A stream without an ENTORNO table is left as it was, rewound to 0.
                if (ds.Tables.IndexOf("ENTORNO") != -1)
                {
                    // A file with ENTORNO but no VERSION table is read with the oldest schema and
                    // rewritten at 2.2.2.0; ds is read again so that the VERSION check below steps
                    // it up through the numbered chain.
                    if (ds.Tables.IndexOf("VERSION") == -1)
                    {
                        // aire_v2 reads the old XML, and the converter fills aire_v2220, which is
                        // then written out.
                        aire_v2220 = new AireV2220.DataSetAire();
                        aire_v2 = new AireV2.DataSetAire();
                        aire_v2.ReadXml(archivo);
                        DS2_DS2_2_2_0.ConvertirEntorno(ref aire_v2, ref aire_v2220);
                        // Truncate before writing, or a shorter output would leave stale bytes
                        // from the old XML at the end.
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        aire_v2220.WriteXml(archivo);
                        archivo.Seek(0, SeekOrigin.Begin);
                        aire_v2220.Dispose();
                        aire_v2220 = null;
                        aire_v2.Dispose();
                        aire_v2 = null;
                        ds.Dispose();
                        ds = new DataSet();
                        ds.ReadXml(archivo);
                        archivo.Seek(0, SeekOrigin.Begin);
                    }
                    if (ds.Tables.IndexOf("VERSION") != -1)
                    {
                        UInt32 actual = (UInt32)(int.Parse(ds.Tables["VERSION"].Rows[0][0].ToString().Split('.')[0]) << 24 | int.Parse(ds.Tables["VERSION"].Rows[0][0].ToString().Split('.')[1]) << 16 | int.Parse(ds.Tables["VERSION"].Rows[0][0].ToString().Split('.')[2]) << 8 | int.Parse(ds.Tables["VERSION"].Rows[0][0].ToString().Split('.')[3]));
                        // 50331648 is 0x03000000, that is 3.0.0.0. Anything at or above it is left
                        // untouched and reported through esV3.
                        UInt32 maxVersion = 50331648;
                        if (actual < maxVersion)
                        {
                            // The steps are separate `if`s, not `else if`, so a file enters at its
                            // own version and then falls through every later step. 33686016 is
                            // 2.2.2.0.
                            if (actual == 33686016)
                            {
                                aire_v2230 = new AireV2230.DataSetAire();
                                aire_v2230.ReadXml(archivo);
                                DS2_2_2_0DS2_2_3_0.ConvertirEntorno(ref aire_v2230);
                                archivo.SetLength(0);
                                archivo.Seek(0, SeekOrigin.Begin);
                                aire_v2230.WriteXml(archivo);
                                archivo.Seek(0, SeekOrigin.Begin);
                                aire_v2230.Dispose();
                                aire_v2230 = null;
                                // 33686272 is 0x02020300, that is 2.2.3.0.
                                actual = 33686272;
                            }
                            if (actual == 33686272)
                            {
                                aire_v2230 = new AireV2230.DataSetAire();
                                aire_v2230.ReadXml(archivo);
                                DS2_2_3_0DS2_2_6_1.ConvertirEntorno(ref aire_v2230);
                                archivo.SetLength(0);
                                archivo.Seek(0, SeekOrigin.Begin);
                                aire_v2230.WriteXml(archivo);
                                archivo.Seek(0, SeekOrigin.Begin);
                                aire_v2230.Dispose();
                                aire_v2230 = null;
                                // 33687041 - 33686016 = 1025 = 0x401, so the value is 0x02020401,
                                // that is 2.2.4.1.
                                actual = 33687041;
                            }
                            // 33687041 is 0x02020501. It runs two conversions in one load before
                            // moving to 33687552 (0x02020700).
                            if (actual == 33687041)
                            {
                                aire_v2230 = new AireV2230.DataSetAire();
                                aire_v2230.ReadXml(archivo);
                                DS2_2_3_0DS2_2_6_1.ConvertirEntorno(ref aire_v2230);
                                DS2_2_6_1DS2_2_8_0.ConvertirEntorno(ref aire_v2230);
                                archivo.SetLength(0);
                                archivo.Seek(0, SeekOrigin.Begin);
                                aire_v2230.WriteXml(archivo);
                                archivo.Seek(0, SeekOrigin.Begin);
                                aire_v2230.Dispose();
                                aire_v2230 = null;
                                // 33687552 - 33686016 = 1536 = 0x600, so the value is 0x02020600,
                                // that is 2.2.6.0.
                                actual = 33687552;
                            }
                            // From here the AireV2300 schema is used. 33751040 is 0x02030000 and
                            // 33751296 is 0x02030100.
                            if (actual == 33687552)
                            {
                                aire_v2300 = new AireV2300.DataSetAire();
                                aire_v2300.ReadXml(archivo);
                                DS2_2_8_0DS2_3_0_0.ConvertirEntorno(ref aire_v2300);
                                archivo.SetLength(0);
                                archivo.Seek(0, SeekOrigin.Begin);
                                aire_v2300.WriteXml(archivo);
                                archivo.Seek(0, SeekOrigin.Begin);
                                aire_v2300.Dispose();
                                aire_v2300 = null;
                                actual = 33751040;
                            }
                            if (actual == 33751040)
                            {
                                aire_v2300 = new AireV2300.DataSetAire();
                                aire_v2300.ReadXml(archivo);
                                DS2_3_0_0DS2_3_1_0.ConvertirEntorno(ref aire_v2300);
                                archivo.SetLength(0);
                                archivo.Seek(0, SeekOrigin.Begin);
                                aire_v2300.WriteXml(archivo);
                                archivo.Seek(0, SeekOrigin.Begin);
                                aire_v2300.Dispose();
                                aire_v2300 = null;
                                actual = 33751296;
                            }
                            // This step only bumps the number to 0x02030300, with no data change.
                            if (actual == 33751296)
                            {
                                actual = 33751808;
                            }
                        }
                        else esV3 = true;
                    }
                }
            }
            catch
            {
                // The exception goes on to the caller with its stack trace, and the finally block
                // still disposes whatever data sets remain.
                throw;
            }
            finally
            {
                // Also disposes any dataset left allocated when a conversion throws halfway.
                ds?.Dispose();
                // Each step sets its data set to null after disposing it, so these calls only
                // reach data sets left live by an exception.
                aire_v2?.Dispose();
                aire_v2220?.Dispose();
                aire_v2230?.Dispose();
                aire_v2300?.Dispose();
            }
        }
        /// <summary>
        /// The steps work on the DataSet passed in. Nothing is returned and no stream is involved.
        /// </summary>
        public static void ConvertirFuentes(DataSet datos)
        {
            UInt32 actual = 0x02000000;
            UInt32 maxVersion = 0x03000000;
            if (datos.Tables.IndexOf("XmlVersion") != -1)
            {
                actual = (UInt32)(int.Parse(datos.Tables["XmlVersion"].Rows[0][0].ToString().Split('.')[0]) << 24 | int.Parse(datos.Tables["XmlVersion"].Rows[0][0].ToString().Split('.')[1]) << 16 | int.Parse(datos.Tables["XmlVersion"].Rows[0][0].ToString().Split('.')[2]) << 8 | int.Parse(datos.Tables["XmlVersion"].Rows[0][0].ToString().Split('.')[3]));
            }
            if (actual < maxVersion)
            {
                if (actual < 0x02030100) //anterior a la 2.3.1.0
                {
                    // It runs before F2_3_1_0F2_3_4_0, so the second step gets data already
                    // brought to 2.3.1.0.
                    F0_0_0_0F2_3_1_0.ConvertirFuentes(ref datos);
                }

                // para todas las demás:
                F2_3_1_0F2_3_4_0.ConvertirFuentes(ref datos);
            }
        }
    }
}
