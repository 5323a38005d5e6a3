using AireV322 = ConversionesDatosV3.AireV3222;
using AireV328 = ConversionesDatosV3.AireV3280;
using System.Data;

namespace ConversionesDatosV3
{
    class DS3_2_4_1DS3_2_8_0
    {
        public static void ConvertirEntorno(ref AireV322.DataSetAire dsantiguo, ref AireV328.DataSetAire vnueva)
        {
            foreach (AireV322.DataSetAire.HOJACALCULOSRow hja in dsantiguo.HOJACALCULOS.Rows)
            {
                // Only the description and total go into the parent row; the numbered columns
                // become cell rows below it.
                AireV328.DataSetAire.HOJACALCULOSRow nhoja = vnueva.HOJACALCULOS.AddHOJACALCULOSRow(hja.descripcion, hja.total);
                // The old id overwrites the one assigned on add, so the parent keeps the
                // identifier it had in the old dataset.
                nhoja.id = hja.id;
                // The first term is always written, as cell 0, whatever its operator.
                vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 0, hja.cantidad1, hja.concepto1, (byte)hja.operador1);

                // A positive operator means another term follows, and the chain stops at the first
                // zero operator. For example, operador1 = 2 and operador2 = 0 give cells 0 and 1
                // only.
                if(hja.operador1 > 0)
                {
                    vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 1, hja.cantidad2, hja.concepto2, (byte)hja.operador2);

                    if (hja.operador2 > 0)
                    {
                        vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 2, hja.cantidad3, hja.concepto3, (byte)hja.operador3);

                        if (hja.operador3 > 0)
                        {
                            vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 3, hja.cantidad4, hja.concepto4, (byte)hja.operador4);

                            if (hja.operador4 > 0)
                            {
                                vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 4, hja.cantidad5, hja.concepto5, (byte)hja.operador5);

                                if (hja.operador5 > 0)
                                {
                                    vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 5, hja.cantidad6, hja.concepto6, (byte)hja.operador6);

                                    if (hja.operador6 > 0)
                                    {
                                        vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 6, hja.cantidad7, hja.concepto7, (byte)hja.operador7);

                                        if (hja.operador7 > 0)
                                        {
                                            vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 7, hja.cantidad8, hja.concepto8, (byte)hja.operador8);

                                            if (hja.operador8 > 0)
                                            {
                                                vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 8, hja.cantidad9, hja.concepto9, (byte)hja.operador9);

                                                if (hja.operador9 > 0)
                                                {
                                                    vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 9, hja.cantidad10, hja.concepto10, (byte)hja.operador10);

                                                    if (hja.operador10 > 0)
                                                    {
                                                        vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 10, hja.cantidad11, hja.concepto11, (byte)hja.operador11);

                                                        if (hja.operador11 > 0)
                                                        {
                                                            // The twelfth term has no following term, so its
                                                            // operator is stored as 0.
                                                            vnueva.HOJACALCULOS_CELDA.AddHOJACALCULOS_CELDARow(nhoja, 11, hja.cantidad12, hja.concepto12, (byte)0);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Every table except HOJACALCULOS is copied generically. Each must exist under the
            // same name in the new dataset and hold every old column, or the lookup fails. Columns
            // found only in the new schema keep their defaults.
            foreach (DataTable tabla in dsantiguo.Tables)
            {
                if (tabla.TableName == "HOJACALCULOS")
                    continue;

                foreach (DataRow fila in tabla.Rows)
                {
                    DataRow nrow = vnueva.Tables[tabla.TableName].NewRow();

                    foreach (DataColumn col in tabla.Columns)
                    {
                        nrow[col.ColumnName] = fila[col.ColumnName];
                    }

                    vnueva.Tables[tabla.TableName].Rows.Add(nrow);
                }
            }

            // The loop above also copies the VERSION table, so this step must come after it; it
            // overwrites the first VERSION row.
            vnueva.VERSION.Rows[0][0] = "3.2.8.0";
        }
    }
}
