/*
 * Brings the XML of an environment data file held in a MemoryStream up to the schema version the
 * caller names. It also upgrades an already loaded sources DataSet in place. IConvertirEntorno
 * first reads the stream once, only to get its stored VERSION and to check for an ENTORNO table.
 * It then runs a fixed chain of one-version steps: each loads the stream into the typed DataSet of
 * its source schema, hands it to a converter class, and writes the result back over the same
 * stream rewound to position 0, so the next step reads the new content. ConvertirFuentes climbs
 * the same ladder of packed version numbers but changes the DataSet directly. Both public
 * ConvertirEntorno overloads end up in the same private method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace ConversionesDatosV3
{
    /// <summary>
    /// Holds no state of its own: all work happens in static methods on their arguments, and the
    /// caller's MemoryStream is the only thing carried from one upgrade step to the next.
    /// </summary>
    internal static class CDeteccion
    {
        public static void ConvertirEntorno(MemoryStream archivo, string VERSIONDATASET)
        {
            IConvertirEntorno(null, archivo, VERSIONDATASET);
        }

        public static void ConvertirEntorno(DataSet datosImportados, MemoryStream archivo, string VERSIONDATASET)
        {
            IConvertirEntorno(datosImportados, archivo, VERSIONDATASET);
        }

        /// <summary>
        /// On return the stream holds the upgraded XML with its position at 0. If the data already
        /// equals VERSIONDATASET, or has no ENTORNO table, the content is left as read.
        /// VERSIONDATASET must be four dot-separated integers: fewer parts throw
        /// IndexOutOfRangeException and non-numeric parts throw FormatException.
        /// </summary>
        static void IConvertirEntorno(DataSet datosImportados, MemoryStream archivo, string VERSIONDATASET)
        {
            // Untyped DataSet used only to read the stored version. The typed DataSets below each
            // hold one schema; they are declared here, outside the try, so the finally block can
            // dispose whichever one an exception interrupts.
            DataSet DSarchivo = new DataSet();
            ConversionesDatosV3.AireV3001.DataSetAire dsnuevo3001 = null;
            ConversionesDatosV3.AireV3003.DataSetAire dsnuevo3003 = null;
            ConversionesDatosV3.AireV3031.DataSetAire dsnuevo3031 = null;
            ConversionesDatosV3.AireV3090.DataSetAire dsnuevo3090 = null;
            ConversionesDatosV3.AireV3100.DataSetAire dsnuevo3100 = null;
            ConversionesDatosV3.AireV3142.DataSetAire dsnuevo3142 = null;
            ConversionesDatosV3.AireV3222.DataSetAire dsnuevo3222 = null;
            ConversionesDatosV3.AireV3280.DataSetAire dsnuevo3280 = null;
            ConversionesDatosV3.AireV32110.DataSetAire dsnuevo32110 = null;
            ConversionesDatosV3.AireV3300.DataSetAire dsnuevo3300 = null;
            ConversionesDatosV3.AireV31200.DataSetAire dsnuevo31200 = null;
            ConversionesDatosV3.AireV31300.DataSetAire dsnuevo31300 = null;
            ConversionesDatosV3.AireV3_16_1_2.DataSetAire dsnuevo3_16_1_2 = null;
            ConversionesDatosV3.AireV3_16_2_0.DataSetAire dsnuevo3_16_2_0 = null;
            try
            {
                // An untyped DataSet can load the XML of any version whatever its table layout.
                // ReadXml starts at the stream's current position, so the caller must pass the
                // stream positioned at the start of its XML.
                DSarchivo.ReadXml(archivo);
                // Rewinds so that each later ReadXml, and the caller after an early return, sees
                // the stream from its first byte.
                archivo.Seek(0, SeekOrigin.Begin);
                // Without an ENTORNO table the stream is not treated as environment data and is
                // returned untouched.
                if (DSarchivo.Tables.IndexOf("ENTORNO") == -1)
                {
                    return;
                }
                UInt32 VERSIONDATOS = (UInt32)((int.Parse(DSarchivo.Tables["VERSION"].Rows[0][0].ToString().Split('.')[0]) << 24) | (int.Parse(DSarchivo.Tables["VERSION"].Rows[0][0].ToString().Split('.')[1]) << 16) | (int.Parse(DSarchivo.Tables["VERSION"].Rows[0][0].ToString().Split('.')[2]) << 8) | int.Parse(DSarchivo.Tables["VERSION"].Rows[0][0].ToString().Split('.')[3]));
                UInt32 VERSIONAIRE = (UInt32)((int.Parse(VERSIONDATASET.Split('.')[0]) << 24) | (int.Parse(VERSIONDATASET.Split('.')[1]) << 16) | (int.Parse(VERSIONDATASET.Split('.')[2]) << 8) | int.Parse(VERSIONDATASET.Split('.')[3]));
                // Only the version was needed from the untyped read. Setting the variable to null
                // after Dispose makes the finally block skip it.
                DSarchivo.Dispose();
                DSarchivo = null;
                if (VERSIONDATOS < VERSIONAIRE)
                {
                    if (VERSIONDATOS == 50331648)
                    {
                        //3.0.0.0->3.0.0.1
                        dsnuevo3001 = new ConversionesDatosV3.AireV3001.DataSetAire();
                        dsnuevo3001.ReadXml(archivo);
                        DS3_0_0_0DS3_0_0_1.ConvertirEntorno(ref dsnuevo3001);
                        // SetLength(0) comes before writing so that a shorter result leaves no
                        // tail of the old XML behind. The Seek after WriteXml rewinds the stream
                        // for the next step's ReadXml. Every later step repeats this order.
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3001.WriteXml(archivo);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3001.Dispose();
                        dsnuevo3001 = null;
                        VERSIONDATOS = 50331649;
                    }
                    if (VERSIONDATOS == 50331649)
                    {
                        //3.0.0.1
                        VERSIONDATOS = 50331650;
                    }
                    if (VERSIONDATOS == 50331650)
                    {
                        //3.0.0.2->3.0.0.3
                        dsnuevo3003 = new ConversionesDatosV3.AireV3003.DataSetAire();
                        dsnuevo3003.ReadXml(archivo);
                        DS3_0_0_2DS3_0_0_3.ConvertirEntorno(ref dsnuevo3003);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3003.WriteXml(archivo);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3003.Dispose();
                        dsnuevo3003 = null;
                        VERSIONDATOS = 50331651;
                    }
                    if (VERSIONDATOS == 50331651)
                    {
                        //3.0.0.3->3.0.0.4
                        dsnuevo3003 = new ConversionesDatosV3.AireV3003.DataSetAire();
                        dsnuevo3003.ReadXml(archivo);
                        DS3_0_0_3DS3_0_0_4.ConvertirEntorno(ref dsnuevo3003);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3003.WriteXml(archivo);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3003.Dispose();
                        dsnuevo3003 = null;
                        VERSIONDATOS = 50331652;
                    }
                    if (VERSIONDATOS == 50331652)
                    {
                        //3.0.0.4->3.0.3.1
                        dsnuevo3031 = new ConversionesDatosV3.AireV3031.DataSetAire();
                        dsnuevo3031.ReadXml(archivo);
                        DS3_0_0_4DS3_0_3_1.ConvertirEntorno(ref dsnuevo3031);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3031.WriteXml(archivo);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3031.Dispose();
                        dsnuevo3031 = null;
                        VERSIONDATOS = 50332417;
                    }
                    if (VERSIONDATOS == 50332417)
                    {
                        //3.0.3.1->3.0.9.0
                        dsnuevo3031 = new ConversionesDatosV3.AireV3031.DataSetAire();
                        dsnuevo3090 = new ConversionesDatosV3.AireV3090.DataSetAire();
                        dsnuevo3031.ReadXml(archivo);
                        //hay cambios a nivel de fuentes si no obtengo como MERCADO_AIRE, error al hacer la conversicon
                        if (!DS3_0_3_1DS3_0_9_0.ConvertirEntorno(datosImportados, ref dsnuevo3031, ref dsnuevo3090))
                        {
                            // A false result stops the chain with InvalidDataException. The stream
                            // then still holds the XML written by the last completed step, and the
                            // finally block disposes both DataSets of this step.
                            throw new InvalidDataException();
                        }
                        dsnuevo3031.Dispose();
                        dsnuevo3031 = null;
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3090.WriteXml(archivo);
                        dsnuevo3090.Dispose();
                        dsnuevo3090 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50333952;
                    }
                    if (VERSIONDATOS == 50333952)
                    {
                        //3.0.9.0->3.0.10.0
                        dsnuevo3090 = new ConversionesDatosV3.AireV3090.DataSetAire();
                        dsnuevo3090.ReadXml(archivo);
                        DS3_0_9_0DS3_0_10_0.ConvertirEntorno(ref dsnuevo3090);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3090.WriteXml(archivo);
                        dsnuevo3090.Dispose();
                        dsnuevo3090 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50334208;
                    }
                    if (VERSIONDATOS == 50334208)
                    {
                        //3.0.10.0-3.1.0.0
                        dsnuevo3090 = new ConversionesDatosV3.AireV3090.DataSetAire();
                        dsnuevo3090.ReadXml(archivo);
                        DS3_0_10_0DS3_1_0_0.ConvertirEntorno(ref dsnuevo3090);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3090.WriteXml(archivo);
                        dsnuevo3090.Dispose();
                        dsnuevo3090 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50397184;
                    }
                    if (VERSIONDATOS == 50397184)
                    {
                        //3.1.0.0->3.1.4.2
                        dsnuevo3100 = new ConversionesDatosV3.AireV3100.DataSetAire();
                        dsnuevo3142 = new ConversionesDatosV3.AireV3142.DataSetAire();
                        dsnuevo3100.ReadXml(archivo);
                        DS3_1_0_0DS3_1_4_2.ConvertirEntorno(ref dsnuevo3100, ref dsnuevo3142);
                        dsnuevo3100.Dispose();
                        dsnuevo3100 = null;
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3142.WriteXml(archivo);
                        dsnuevo3142.Dispose();
                        dsnuevo3142 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50398210;
                    }
                    if (VERSIONDATOS == 50398210)
                    {
                        //3.1.4.2-3.1.6.0
                        dsnuevo3142 = new ConversionesDatosV3.AireV3142.DataSetAire();
                        dsnuevo3142.ReadXml(archivo);
                        DS3_1_4_2DS3_1_6_0.ConvertirEntorno(ref dsnuevo3142);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3142.WriteXml(archivo);
                        dsnuevo3142.Dispose();
                        dsnuevo3142 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50398720;
                    }
                    if (VERSIONDATOS == 50398720)
                    {
                        //3.1.6.0->3.1.6.1
                        dsnuevo3142 = new ConversionesDatosV3.AireV3142.DataSetAire();
                        dsnuevo3142.ReadXml(archivo);
                        DS3_1_6_0DS3_1_6_1.ConvertirEntorno(ref dsnuevo3142);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3142.WriteXml(archivo);
                        dsnuevo3142.Dispose();
                        dsnuevo3142 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50398721;
                    }
                    if (VERSIONDATOS == 50398721)
                    {
                        //3.1.6.1->3.2.2.2
                        dsnuevo3142 = new ConversionesDatosV3.AireV3142.DataSetAire();
                        dsnuevo3142.ReadXml(archivo);
                        DS3_1_6_1DS3_2_2_2.ConvertirEntorno(ref dsnuevo3142);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3142.WriteXml(archivo, XmlWriteMode.IgnoreSchema);
                        //por error anterior de no serializar el esquema en datacolum de tipo Intervalo
                        dsnuevo3142.Dispose();
                        dsnuevo3142 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3222 = new ConversionesDatosV3.AireV3222.DataSetAire();
                        dsnuevo3222.ReadXml(archivo);
                        // The stream is cleared again because the reread data is written out in
                        // full once more.
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3222.WriteXml(archivo);
                        dsnuevo3222.Dispose();
                        dsnuevo3222 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        // 50463234 is 3.2.2.2.
                        VERSIONDATOS = 50463234;
                    }
                    if (VERSIONDATOS == 50463234)
                    {
                        //3.2.2.2->3.2.4.1
                        dsnuevo3222 = new ConversionesDatosV3.AireV3222.DataSetAire();
                        dsnuevo3222.ReadXml(archivo);
                        DS3_2_2_2DS3_2_4_1.ConvertirEntorno(ref dsnuevo3222);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3222.WriteXml(archivo);
                        dsnuevo3222.Dispose();
                        dsnuevo3222 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50463745;
                    }
                    if (VERSIONDATOS == 50463745)
                    {
                        //3.2.4.1->3.2.8.0
                        dsnuevo3222 = new ConversionesDatosV3.AireV3222.DataSetAire();
                        dsnuevo3280 = new ConversionesDatosV3.AireV3280.DataSetAire();
                        dsnuevo3222.ReadXml(archivo);
                        DS3_2_4_1DS3_2_8_0.ConvertirEntorno(ref dsnuevo3222, ref dsnuevo3280);
                        dsnuevo3222.Dispose();
                        dsnuevo3222 = null;
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3280.WriteXml(archivo);
                        dsnuevo3280.Dispose();
                        dsnuevo3280 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50464768;
                    }
                    if (VERSIONDATOS == 50464768)
                    {
                        //3.2.8.0->3.2.11.0
                        dsnuevo3280 = new ConversionesDatosV3.AireV3280.DataSetAire();
                        dsnuevo3280.ReadXml(archivo);
                        DS3_2_8_0DS3_2_11_0.ConvertirEntorno(ref dsnuevo3280);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3280.WriteXml(archivo, XmlWriteMode.IgnoreSchema);
                        //por error anterior de no serializar el esquema en datacolum de tipo Intervalo
                        dsnuevo3280.Dispose();
                        dsnuevo3280 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo32110 = new ConversionesDatosV3.AireV32110.DataSetAire();
                        dsnuevo32110.ReadXml(archivo);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo32110.WriteXml(archivo);
                        dsnuevo32110.Dispose();
                        dsnuevo32110 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50465536;
                    }
                    if (VERSIONDATOS == 50465536)
                    {
                        //3.2.11.0->3.2.13.0
                        VERSIONDATOS = 50466048;
                    }
                    if (VERSIONDATOS == 50466048)
                    {
                        //3.2.13.0->3.3.0.0
                        dsnuevo32110 = new ConversionesDatosV3.AireV32110.DataSetAire();
                        dsnuevo32110.ReadXml(archivo);
                        DS3_2_11_0DS3_3_0_0.ConvertirEntorno(ref dsnuevo32110);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo32110.WriteXml(archivo);
                        dsnuevo32110.Dispose();
                        dsnuevo32110 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50528256;
                    }
                    if (VERSIONDATOS == 50528256)
                    {
                        //3.3.0.0->3.6.4.0
                        dsnuevo3300 = new ConversionesDatosV3.AireV3300.DataSetAire();
                        dsnuevo3300.ReadXml(archivo);
                        DS3_3_0_0DS3_6_4_0.ConvertirEntorno(ref dsnuevo3300);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3300.WriteXml(archivo);
                        dsnuevo3300.Dispose();
                        dsnuevo3300 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50725888;
                    }
                    if (VERSIONDATOS == 50725888)
                    {
                        //3.6.4.0->3.7.0.0
                        dsnuevo3300 = new ConversionesDatosV3.AireV3300.DataSetAire();
                        dsnuevo3300.ReadXml(archivo);
                        DS3_6_4_0DS3_7_0_0.ConvertirEntorno(ref dsnuevo3300);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3300.WriteXml(archivo);
                        dsnuevo3300.Dispose();
                        dsnuevo3300 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50790400;
                    }
                    if (VERSIONDATOS == 50790400)
                    {
                        //3.7.0.0->3.8.0.0
                        dsnuevo3300 = new ConversionesDatosV3.AireV3300.DataSetAire();
                        dsnuevo3300.ReadXml(archivo);
                        DS3_7_0_0DS3_8_0_0.ConvertirEntorno(ref dsnuevo3300);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3300.WriteXml(archivo);
                        dsnuevo3300.Dispose();
                        dsnuevo3300 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 50855936;
                    }
                    // From here on the tests use less-than, so any version below a step's target
                    // enters that step, not only the exact previous one. 51118080 is 3.12.0.0.
                    if (VERSIONDATOS < 51118080)
                    {
                        //3.8.0.0->3.12.0.0
                        dsnuevo3300 = new ConversionesDatosV3.AireV3300.DataSetAire();
                        dsnuevo3300.ReadXml(archivo);
                        DS3_8_0_0DS3_12_0_0.ConvertirEntorno(ref dsnuevo3300);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3300.WriteXml(archivo);
                        dsnuevo3300.Dispose();
                        dsnuevo3300 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 51118080;
                    }
                    if (VERSIONDATOS < 51118594)
                    {
                        //3.12.0.0->3.12.2.2
                        dsnuevo31200 = new ConversionesDatosV3.AireV31200.DataSetAire();
                        dsnuevo31200.ReadXml(archivo);
                        DS3_12_0_0DS3_12_2_2.ConvertirEntorno(ref dsnuevo31200);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo31200.WriteXml(archivo);
                        dsnuevo31200.Dispose();
                        dsnuevo31200 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 51118594;
                    }
                    if (VERSIONDATOS < 51183616)
                    {
                        //3.12.2.2->3.13.0.0
                        dsnuevo31200 = new ConversionesDatosV3.AireV31200.DataSetAire();
                        dsnuevo31200.ReadXml(archivo);
                        DS3_12_2_2DS3_13_0_0.ConvertirEntorno(ref dsnuevo31200);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo31200.WriteXml(archivo);
                        dsnuevo31200.Dispose();
                        dsnuevo31200 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 51183616;
                    }
                    if (VERSIONDATOS < 51249152)
                    {
                        //3.13.0.0->3.14.0.0
                        dsnuevo31300 = new ConversionesDatosV3.AireV31300.DataSetAire();
                        dsnuevo31300.ReadXml(archivo);
                        DS3_13_0_0DS3_14_0_0.ConvertirEntorno(ref dsnuevo31300);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo31300.WriteXml(archivo);
                        dsnuevo31300.Dispose();
                        dsnuevo31300 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 51249152;
                    }
                    // Besides converting the stream, this step renames two ENTORNO columns of
                    // datosImportados so that the caller's DataSet carries the same names.
                    if (VERSIONDATOS < 51380224)
                    {
                        //3.14.0.0->3.16.0.0
                        dsnuevo31300 = new ConversionesDatosV3.AireV31300.DataSetAire();
                        dsnuevo31300.ReadXml(archivo);
                        DS3_14_0_0DS3_16_0_0.ConvertirEntorno(ref dsnuevo31300);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo31300.WriteXml(archivo);
                        dsnuevo31300.Dispose();
                        dsnuevo31300 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        //hay q cambiar las fuentes de productoservicio y ubicacion al paquetar la version
                        if (datosImportados != null)
                        {
                            // Renaming inside the foreach does not disturb the loop, because
                            // changing ColumnName adds nothing to the collection and removes
                            // nothing from it. Caption is set to the same new name.
                            foreach (DataColumn c in datosImportados.Tables["ENTORNO"].Columns)
                            {
                                if (c.ColumnName == "productoservicio")
                                {
                                    c.Caption = "etiqueta2";
                                    c.ColumnName = "etiqueta2";
                                }
                                if (c.ColumnName == "ubicacion")
                                {
                                    c.Caption = "etiqueta1";
                                    c.ColumnName = "etiqueta1";
                                }
                            }
                        }
                        VERSIONDATOS = 51380224;
                    }
                    if (VERSIONDATOS < 51380736)
                    {
                        //3.16.0.0->3.16.2.0
                        dsnuevo3_16_1_2 = new ConversionesDatosV3.AireV3_16_1_2.DataSetAire();
                        dsnuevo3_16_1_2.ReadXml(archivo);
                        DS3_16_0_0DS3_16_2_0.ConvertirEntorno(ref dsnuevo3_16_1_2);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3_16_1_2.WriteXml(archivo);
                        dsnuevo3_16_1_2.Dispose();
                        dsnuevo3_16_1_2 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 51380736;
                    }
                    if (VERSIONDATOS < 51380995)
                    {
                        //3.16.2.0->3.16.3.3
                        dsnuevo3_16_2_0 = new ConversionesDatosV3.AireV3_16_2_0.DataSetAire();
                        dsnuevo3_16_2_0.ReadXml(archivo);
                        DS3_16_2_0DS3_16_3_3.ConvertirEntorno(ref dsnuevo3_16_2_0);
                        archivo.SetLength(0);
                        archivo.Seek(0, SeekOrigin.Begin);
                        dsnuevo3_16_2_0.WriteXml(archivo);
                        dsnuevo3_16_2_0.Dispose();
                        dsnuevo3_16_2_0 = null;
                        archivo.Seek(0, SeekOrigin.Begin);
                        VERSIONDATOS = 51380995;
                    }
                }
                else if (VERSIONDATOS > VERSIONAIRE)
                {
                    // Data newer than VERSIONDATASET is refused with a translated message. The
                    // stream keeps the original XML at position 0, since nothing has been written
                    // yet.
                    throw new Exception(CTraductor.Gets331());
                }
                return;
            }
            catch
            {
                // Rethrows unchanged, keeping the stack trace; the finally block still runs.
                throw;
            }
            finally
            {
                // Each step sets its DataSets to null after disposing them, so the only ones
                // disposed here are those still alive when an exception escaped.
                DSarchivo?.Dispose();
                dsnuevo3001?.Dispose();
                dsnuevo3003?.Dispose();
                dsnuevo3031?.Dispose();
                dsnuevo3090?.Dispose();
                dsnuevo3100?.Dispose();
                dsnuevo3142?.Dispose();
                dsnuevo3222?.Dispose();
                dsnuevo3280?.Dispose();
                dsnuevo32110?.Dispose();
                dsnuevo3300?.Dispose();
                dsnuevo31200?.Dispose();
                dsnuevo31300?.Dispose();
                dsnuevo3_16_1_2?.Dispose();
                dsnuevo3_16_2_0?.Dispose();
            }
        }

        public static void ConvertirFuentes(ref DataSet datos, string VERSIONDATOS, string VERSIONAIRE)
        {
            //la versión de datos no controla el archivo entrante, si controla la versión de la base de datos existente
            UInt32 VERSIONDATOS_ = (UInt32)((int.Parse(VERSIONDATOS.Split('.')[0]) << 24) | (int.Parse(VERSIONDATOS.Split('.')[1]) << 16) | (int.Parse(VERSIONDATOS.Split('.')[2]) << 8) | int.Parse(VERSIONDATOS.Split('.')[3]));
            // Packed as a<<24 | b<<16 | c<<8 | d, the same way as in IConvertirEntorno.
            UInt32 VERSIONAIRE_ = (UInt32)((int.Parse(VERSIONAIRE.Split('.')[0]) << 24) | (int.Parse(VERSIONAIRE.Split('.')[1]) << 16) | (int.Parse(VERSIONAIRE.Split('.')[2]) << 8) | int.Parse(VERSIONAIRE.Split('.')[3]));
            if (VERSIONDATOS_ < VERSIONAIRE_)
            {
                if (VERSIONDATOS_ < 50333698)
                {
                    //3.0.0.0--3.0.8.2
                    DSF3_0_0_0DSF3_0_8_2.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50333698;
                }
                if (VERSIONDATOS_ < 50398210)
                {
                    //3.0.8.2--3.1.4.2
                    DSF3_0_8_2DSF3_1_4_2.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50398210;
                }
                if (VERSIONDATOS_ < 50398720)
                {
                    //3.1.4.2--3.1.6.0
                    DSF3_1_4_2DSF3_1_6_0.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50398720;
                }
                if (VERSIONDATOS_ == 50398720)
                {
                    //3.1.6.0--3.1.6.1
                    DSF3_1_6_0DSF3_1_6_1.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50398721;
                }
                if (VERSIONDATOS_ == 50398721)
                {
                    //3.1.6.1--3.1.6.2
                    DSF3_1_6_1DSF3_1_6_2.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50398722;
                }
                if (VERSIONDATOS_ < 50463232)
                {
                    //3.1.6.2--3.2.2.0
                    DSF3_2_1_3DSF3_2_2_0.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50463232;
                }
                if (VERSIONDATOS_ < 50463488)
                {
                    //3.2.2.0--3.2.3.0
                    DSF3_2_2_0DSF3_2_3_0.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50463488;
                }
                if (VERSIONDATOS_ < 50463745)
                {
                    //3.2.3.0--3.2.4.1
                    DSF3_2_3_0DSF3_2_4_1.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50463745;
                }
                if (VERSIONDATOS_ < 50528256)
                {
                    //3.2.4.1--3.3.0.0
                    DSF3_2_4_1DSF3_3_0_0.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50528256;
                }
                if (VERSIONDATOS_ < 50790400)
                {
                    //3.3.0.0->3.7.0.0
                    DSF3_3_0_0DSF3_7_0_0.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50790400;
                }
                if (VERSIONDATOS_ < 50855936)
                {
                    //3.7.0.0->3.8.0.0
                    DSF3_7_0_0DSF3_8_0_0.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50855936;
                }
                if (VERSIONDATOS_ < 50987008)
                {
                    //3.8.0.0->3.10.0.0
                    DSF3_8_0_0DSF3_10_0_0.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 50987008;
                }
                if (VERSIONDATOS_ < 51118080)
                {
                    //3.10.0.0->3.12.0.0
                    DSF3_10_0_0DSF3_12_0_0.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 51118080;
                }
                if (VERSIONDATOS_ < 51118594)
                {
                    //3.12.0.0->3.12.2.2
                    DSF3_12_0_0DSF3_12_2_2.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 51118594;
                }
                if (VERSIONDATOS_ < 51183616)
                {
                    //3.12.2.2->3.13.0.0
                    DSF3_12_2_2DSF3_13_0_0.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 51183616;
                }
                if (VERSIONDATOS_ < 51249152)
                {
                    //3.13.0.0->3.14.0.0
                    DSF3_13_0_0DSF3_14_0_0.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 51249152;
                }
                if (VERSIONDATOS_ < 51380224)
                {
                    //3.14.0.0->3.16.0.0
                    DSF3_14_0_0DSF3_16_0_0.ConvertirFuentes(ref datos);
                    VERSIONDATOS_ = 51380224;
                }
                if (VERSIONDATOS_ < 51380736)
                {
                    // Family prefixes. Each one names a table <prefix>_COMPUESTO that may or may
                    // not be present in datos.
                    string[] familias = new string[] { "ALMACEN", "COMBUSTIBLE", "ENERGIA", "MATERIAPRIMA", "RESIDUO", "SERVICIO", "USOTERRENO", "VEHICULO" };
                    foreach (string fam in familias)
                    {
                        // Tables[name] returns null for a missing name, so families absent from
                        // datos are passed over.
                        if (datos.Tables[fam + "_COMPUESTO"] != null)
                        {
                            // A column's DataType can't be changed once the table holds data. A
                            // new UInt64 column is therefore filled and then swapped in under the
                            // old name.
                            datos.Tables[fam + "_COMPUESTO"].Columns.Add("id2", typeof(UInt64));
                            foreach (DataRow r in datos.Tables[fam + "_COMPUESTO"].Rows)
                            {
                                // An int id goes through UInt32 before widening, so 42 becomes
                                // 42UL. Any other stored id must be boxed as exactly UInt32, since
                                // unboxing to a different type throws InvalidCastException.
                                if (datos.Tables[fam + "_COMPUESTO"].Columns["id"].DataType == typeof(int))
                                {
                                    r["id2"] = (UInt64)(UInt32)(int)r["id"];
                                }
                                else
                                {
                                    r["id2"] = (UInt64)(UInt32)r["id"];
                                }
                            }
                            // The key is cleared first because a column that belongs to the
                            // primary key can't be removed. The new key is set on the renamed
                            // column afterwards, and that assignment throws if two rows share the
                            // same id.
                            datos.Tables[fam + "_COMPUESTO"].PrimaryKey = null;
                            datos.Tables[fam + "_COMPUESTO"].Columns.Remove("id");
                            // The rename happens only after the old id column is gone, so the
                            // collection never holds two columns with the same name.
                            datos.Tables[fam + "_COMPUESTO"].Columns["id2"].ColumnName = "id";
                            datos.Tables[fam + "_COMPUESTO"].PrimaryKey = new DataColumn[] { datos.Tables[fam + "_COMPUESTO"].Columns["id"] };
                        }
                    }
                }
            }
        }
    }
}
