/*
 * Converts a version 2 sources DataSet, in place, into the version 3 table layout on a worker
 * thread, while a modal window reports progress through IMensajes. HProcesar runs the phases in a
 * fixed order. Fase1 moves costs into target units and collects biogenic material ids. Fase3
 * splits the old tables into v3 tables with _COMPUESTO and _UPR companion rows and renames
 * columns. Fase4 turns CO2 reductions into storage rows, Fase5 fills location and product text,
 * Fase6 rewrites every ENTORNO blob through CDataset.Procesar, and Fase7 renumbers keys. Id maps
 * built in Fase3 and Fase4 carry old-to-new ids into Fase6.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows;

namespace V2aV3
{
    /// <summary>
    /// Clase base para procesar los datos a convertir
    /// </summary>
    internal class CImportar
    {
        /// <summary>
        /// Element id on every CO2 COMPUESTO and UPR row built in Fase3_1, Fase3_2 and Fase4. The
        /// exception is COMBUSTIBLE rows carrying the biogenic marker, which get IDCO2BIOG instead.
        /// </summary>
        private static int IDCO2 = 7700;
        /// <summary>
        /// Chosen in the COMBUSTIBLE loop of Fase3_2 for rows whose GWP_20 holds the -10000 marker
        /// written on biogenic copies.
        /// </summary>
        private static int IDCO2BIOG = 7713;
        /// <summary>
        /// IDAGUAA, IDAGUAG and IDAGUAV are paired with the agua_azul, agua_gris and agua_verde
        /// columns when Fase3_2 emits water rows. Energy types get only the blue and grey ones.
        /// </summary>
        private static int IDAGUAA = 1048577;
        private static int IDAGUAG = 1048578;
        private static int IDAGUAV = 1048579;

        /// <summary>
        /// Constructor
        /// </summary>
        public CImportar()
        {
        }

        #region Creacion

        /// <summary>
        /// Procesa los datos
        /// </summary>
        /// <param name="origen">DataSet a procesar</param>
        /// <returns>true si se exporta correctamente, false si no</returns>
        public bool Procesar(DataSet origen)
        {
            HiloProcesar hilo = HProcesar;
            // The window is created on the calling UI thread before the worker starts, so the
            // worker has a target for its messages from its first call. Owner ties it to the main
            // window.
            VMensajes wnd = new VMensajes
            {
                Owner = Application.Current.MainWindow
            };

            // The task is started and not awaited. ShowDialog below blocks this thread in its own
            // message loop while HProcesar works. HProcesar ends every run, success or failure,
            // with a wnd.Cerrar call.
            Task.Run(() => hilo(wnd, origen));

            // GetValueOrDefault turns a null dialog result into false, so true is returned only
            // when the window closes with a true result.
            if (wnd.ShowDialog().GetValueOrDefault()) return true;
            return false;
        }

        /// <summary>
        /// Hilo que lanza el proceso
        /// </summary>
        /// <param name="wnd">VMensajes que muestra los mensajes</param>
        /// <param name="origen">DataSet a procesar</param>
        internal void HProcesar(IMensajes wnd, DataSet origen)
        {
            // When started from Procesar this runs on a thread-pool thread, so every IMensajes
            // call here is made off the UI thread.
            wnd.Esperar();
            wnd.SetStatus();

            // These lists live across all phases. mapaBiogenicas collects v2 material ids burned
            // as biomass (Fase1_1). mapaOriginalBiog pairs each such id with its new COMBUSTIBLE
            // copy id (Fase3_2). mapaSumideros pairs old sink types with ALMACEN ids (Fase3_1),
            // and mapaReducciones pairs materials with the ALMACEN ids made in Fase4. Fase6
            // receives the last three.
            List<int[]> mapaSumideros = [];
            List<int[]> mapaReducciones = [];
            List<int> mapaBiogenicas = [];
            List<int[]> mapaOriginalBiog = [];

            try
            {
                // The unit tables are loaded before any phase calls CUnidades.ConvertirSI. The
                // source DataSet passes through CDeteccion.ConvertirFuentes before any phase reads
                // it.
                CUnidades.CargarDataset();
                ConversionesDatosV2.CDeteccion.ConvertirFuentes(origen);

                // The order matters. Fase3 adds the ALMACEN tables and renames keys to id and
                // idu_para, which Fase4 and Fase6 index by name. Fase4 still reads reduccion_co2,
                // which Fase3_3 leaves on MATERIAPRIMA. Fase5 fills the ubicacion and
                // productoservicio columns that Fase3_3 adds to ENTORNO.
                Fase1(origen, wnd, ref mapaBiogenicas);
                Fase3(origen, wnd, mapaSumideros, mapaBiogenicas, ref mapaOriginalBiog);
                Fase4(origen, wnd, mapaReducciones);
                Fase5(origen, wnd);
                // Fase6 returns false when CDataset.Procesar rejects an environment. Fase7 is then
                // skipped, the changes already made stay in origen, and the code below still
                // closes the window with true.
                bool correcto = Fase6(origen, wnd, mapaSumideros, mapaReducciones, mapaOriginalBiog);

                if (correcto)
                    Fase7(origen);
            }
            catch (Exception e)
            {
                // On any exception the maps are emptied, the message is shown and the window
                // closes with false. origen keeps whatever the phases changed before the throw,
                // since nothing here restores it.
                mapaSumideros.Clear();
                mapaReducciones.Clear();
                mapaBiogenicas.Clear();
                mapaOriginalBiog.Clear();
                wnd.Error(e.Message);
                wnd.Cerrar(false);
                return;
            }

            mapaSumideros.Clear();
            mapaReducciones.Clear();
            mapaBiogenicas.Clear();
            mapaOriginalBiog.Clear();
            wnd.Cerrar(true);
        }

        /// <summary>
        /// Procesa las unidades de los datasets de fuentes y entornos
        /// </summary>
        /// <param name="origen">DataSet a procesar</param>
        /// <param name="wnd">Ventana de progreso</param>
        private static void Fase1(DataSet origen, IMensajes wnd, ref List<int> mapaBiogenicas)
        {
            // Rewrites the cost of each MATERIAPRIMA, SERVICIO, TIPOENERGIA and TIPOTRANSPORTE
            // row. The value is taken to SI from its own unit, then from SI into a unit picked
            // from the row's other unit columns, and that unit id replaces the cost unit. A
            // missing table is skipped, and SetTotal restarts the progress count for each table.
            wnd.SetTexto(CTraductor.st02);
            wnd.SetStatus();

            if (origen.Tables.IndexOf("MATERIAPRIMA") != -1)
            {
                wnd.SetTotal(origen.Tables["MATERIAPRIMA"].Rows.Count);

                foreach (DataRow r in origen.Tables["MATERIAPRIMA"].Rows)
                {
                    wnd.SetStatus();
                    double dVal = CUnidades.ConvertirSI((int)r["id_unidad_coste"], (double)r["coste"]);
                    int unidad;

                    // Unit choice: gas rows use 33, and fuel rows use the calorific divisor unit
                    // when densidad is 0 and the density divisor unit otherwise. Every other
                    // material uses factor_emision_divisor. For example, a fuel with densidad 0
                    // and unidad_poder_calorifico_divisor u ends with coste in unit u and
                    // id_unidad_coste set to u.
                    if ((bool)r["gas"])
                    {
                        dVal = CUnidades.ConvertirSIaUnidad(33, dVal); // 33 peso molecular
                        unidad = 33;
                    }
                    else if ((bool)r["combustible"])
                    {
                        // densidad is compared exactly with 0, so any nonzero density, however
                        // small, takes the density branch.
                        if ((double)r["densidad"] == 0)
                        {
                            dVal = CUnidades.ConvertirSIaUnidad((int)r["unidad_poder_calorifico_divisor"], dVal);
                            unidad = (int)r["unidad_poder_calorifico_divisor"];
                        }
                        else
                        {
                            dVal = CUnidades.ConvertirSIaUnidad((int)r["unidad_densidad_divisor"], dVal);
                            unidad = (int)r["unidad_densidad_divisor"];
                        }
                    }
                    else
                    {
                        dVal = CUnidades.ConvertirSIaUnidad((int)r["factor_emision_divisor"], dVal);
                        unidad = (int)r["factor_emision_divisor"];
                    }

                    // coste and id_unidad_coste are replaced as a pair. If any column read above
                    // is DBNull, its unboxing cast throws InvalidCastException, which aborts the
                    // run through HProcesar's catch.
                    r["coste"] = dVal;
                    r["id_unidad_coste"] = unidad;
                }
            }

            wnd.SetTexto(CTraductor.st03);
            wnd.SetStatus();

            if (origen.Tables.IndexOf("SERVICIO") != -1)
            {
                wnd.SetTotal(origen.Tables["SERVICIO"].Rows.Count);

                foreach (DataRow r in origen.Tables["SERVICIO"].Rows)
                {
                    wnd.SetStatus();
                    // Services always convert into factor_emision_divisor, with no gas or fuel
                    // branch.
                    double dVal = CUnidades.ConvertirSI((int)r["id_unidad_coste"], (double)r["coste"]);
                    dVal = CUnidades.ConvertirSIaUnidad((int)r["factor_emision_divisor"], dVal);
                    r["coste"] = dVal;
                    r["id_unidad_coste"] = r["factor_emision_divisor"];
                }
            }

            wnd.SetTexto(CTraductor.st04);
            wnd.SetStatus();

            if (origen.Tables.IndexOf("TIPOENERGIA") != -1)
            {
                wnd.SetTotal(origen.Tables["TIPOENERGIA"].Rows.Count);

                foreach (DataRow r in origen.Tables["TIPOENERGIA"].Rows)
                {
                    wnd.SetStatus();
                    // Energy types convert coste_consumo, not coste, into unidad_factor_divisor.
                    double dVal = CUnidades.ConvertirSI((int)r["unidad_coste_consumo"], (double)r["coste_consumo"]);
                    dVal = CUnidades.ConvertirSIaUnidad((int)r["unidad_factor_divisor"], dVal);
                    r["coste_consumo"] = dVal;
                    r["unidad_coste_consumo"] = r["unidad_factor_divisor"];
                }
            }

            wnd.SetTexto(CTraductor.st05);
            wnd.SetStatus();

            if (origen.Tables.IndexOf("TIPOTRANSPORTE") != -1)
            {
                wnd.SetTotal(origen.Tables["TIPOTRANSPORTE"].Rows.Count);

                foreach (DataRow r in origen.Tables["TIPOTRANSPORTE"].Rows)
                {
                    wnd.SetStatus();
                    double dVal = CUnidades.ConvertirSI((int)r["id_unidad_coste_consumo"], (double)r["coste_consumo"]);
                    int unidad;

                    // A transport row with factor_emision exactly 0 converts into the consumption
                    // dividend unit, and all others into the factor dividend unit. Here the target
                    // is a dividend column, not a divisor as in the tables above.
                    if ((double)r["factor_emision"] == 0)
                    {
                        dVal = CUnidades.ConvertirSIaUnidad((int)r["id_unidad_consumo_dividendo"], dVal);
                        unidad = (int)r["id_unidad_consumo_dividendo"];
                    }
                    else
                    {
                        dVal = CUnidades.ConvertirSIaUnidad((int)r["id_unidad_factor_dividendo"], dVal);
                        unidad = (int)r["id_unidad_factor_dividendo"];
                    }

                    r["coste_consumo"] = dVal;
                    r["id_unidad_coste_consumo"] = unidad;
                }
            }

            // Called after all four tables are converted, so CDataSetV2.ProcesarCostes sees origen
            // with its new cost units.
            Fase1_1(origen, wnd, ref mapaBiogenicas);
        }

        /// <summary>
        /// Fase 1.1: Procesa las unidades de los datasets de entornos
        /// </summary>
        /// <param name="origen">DataSet a procesar</param>
        /// <param name="wnd">Ventana de progreso</param>
        private static void Fase1_1(DataSet origen, IMensajes wnd, ref List<int> mapaBiogenicas)
        {
            // Each ENTORNO row's datos is a byte array that, after ConvertirEntorno, ReadXml loads
            // into a V2.DataSetAire. Every row is loaded, adjusted by ProcesarCostes against
            // origen, scanned for biomass combustion and written back into datos. Without an
            // ENTORNO table the method returns after setting the text.
            wnd.SetTexto(CTraductor.st15);
            wnd.SetStatus();

            if (origen.Tables.IndexOf("ENTORNO") == -1) return;
            wnd.SetTotal(origen.Tables["ENTORNO"].Rows.Count);

            foreach (DataRow r in origen.Tables["ENTORNO"].Rows)
            {
                wnd.SetStatus();
                V2.DataSetAire ds = new();
                MemoryStream stream = new();
                BinaryWriter writer = new(stream);
                try
                {
                    // The bytes are copied into a MemoryStream and the position is rewound to 0,
                    // because the following reads start from the current position.
                    writer.Write((byte[])r["datos"]);
                    writer.Flush();
                    stream.Seek(0, SeekOrigin.Begin);
                    bool esV3 = false;
                    // stream is passed by ref, so ConvertirEntorno may replace it, and ReadXml and
                    // the finally block use whatever it leaves. writer.Close closes the stream the
                    // writer was built on, and stream.Close closes the current one. esV3 is filled
                    // by the call and not read here.
                    ConversionesDatosV2.CDeteccion.ConvertirEntorno(ref stream, ref esV3);

                    ds.ReadXml(stream);
                }
                catch
                {
                    // On a read failure the partly filled DataSet is disposed and the same
                    // exception is rethrown to HProcesar's catch. The finally block still closes
                    // both streams.
                    ds.Dispose();
                    throw;
                }
                finally
                {
                    writer.Close();
                    stream.Close();
                }

                CDataSetV2 dataSetV2 = new();
                dataSetV2.ProcesarCostes(origen, ds);

                // IndexOf keeps the list free of duplicates, so two environments burning material
                // 4 add only one 4. Fase3_2 later makes exactly one COMBUSTIBLE copy per entry.
                foreach (V2.DataSetAire.EMISIONRow rEmi in ds.EMISION.Rows)
                {
                    if (rEmi.combustion_biomasa && mapaBiogenicas.IndexOf(rEmi.id_materia_prima) == -1)
                        mapaBiogenicas.Add(rEmi.id_materia_prima);
                }

                // The DataSet is serialised back into a fresh stream, which is rewound. A byte
                // array of stream.Length bytes is stored in datos, and the reader then fills the
                // array read back from datos.
                stream = new MemoryStream();
                BinaryReader reader = new(stream);
                try
                {
                    ds.WriteXml(stream);
                    stream.Flush();
                    stream.Seek(0, SeekOrigin.Begin);
                    r["datos"] = new byte[stream.Length];
                    reader.Read((byte[])r["datos"], 0, (int)stream.Length);
                }
                catch
                {
                    ds.Dispose();
                    throw;
                }
                finally
                {
                    reader.Close();
                    stream.Close();
                }
            }
        }
        #endregion

        #region Actualización

        /// <summary>
        /// Fase 3: Actualiza el dataset antiguo para que llegue a ser igual que el nuevo
        /// </summary>
        /// <param name="origen">DataSet a procesar</param>
        /// <param name="wnd">Ventana de progreso</param>
        /// <param name="mapaSumideros">Mapa identificador servicio v2-v3 para sumideros</param>
        private static void Fase3(DataSet origen, IMensajes wnd, List<int[]> mapaSumideros, List<int> biogenicas, ref List<int[]> mapaBiogenicas)
        {
            // Prepares the table set for v3. It drops v2 tables with no v3 counterpart, then
            // always adds ALMACEN and RESIDUO with their _COMPUESTO and _UPR companions.
            // Companions for SERVICIO, MATERIAPRIMA (plus COMBUSTIBLE), TIPOENERGIA,
            // TIPOTRANSPORTE and CAMBIOUSOTERRENO are added only when the source table exists.
            // Companion names are a prefix plus _COMPUESTO or _UPR, which Fase7 rebuilds from its
            // own list of names.
            wnd.SetTexto(CTraductor.st07);
            wnd.SetStatus();

            // eliminamos las tablas no necesarias
            if (origen.Tables.IndexOf("USUARIOFUENTE") != -1) origen.Tables.Remove("USUARIOFUENTE");
            if (origen.Tables.IndexOf("PERFILUSO") != -1) origen.Tables.Remove("PERFILUSO");
            if (origen.Tables.IndexOf("TIPOCOMPONENTE") != -1) origen.Tables.Remove("TIPOCOMPONENTE");
            if (origen.Tables.IndexOf("TIPOPROCESO") != -1) origen.Tables.Remove("TIPOPROCESO");
            if (origen.Tables.IndexOf("TIPORESIDUO") != -1) origen.Tables.Remove("TIPORESIDUO");
            if (origen.Tables.IndexOf("GASESEMISION") != -1) origen.Tables.Remove("GASESEMISION");
            if (origen.Tables.IndexOf("PAIS") != -1) origen.Tables.Remove("PAIS");

            // eliminamos la necesidad de CONSTRAINT
            origen.Tables.Add(new V3.DataSetFuentes.FUENTE_DURACIONDataTable());
            // Each typed table is added under its class's default name and renamed at once through
            // Tables[^1], the table just added. The rename must come before the next Add of the
            // same class, because a DataSet rejects two tables with the same name and namespace.
            origen.Tables[^1].TableName = "ALMACEN";
            origen.Tables.Add(new V3.DataSetFuentes.COMPUESTODataTable());
            origen.Tables[^1].TableName = "ALMACEN_COMPUESTO";
            origen.Tables.Add(new V3.DataSetFuentes.UPRDataTable());
            origen.Tables[^1].TableName = "ALMACEN_UPR";

            if (origen.Tables.IndexOf("CAMBIOUSOTERRENO") != -1)
            {
                origen.Tables.Add(new V3.DataSetFuentes.COMPUESTODataTable());
                origen.Tables[^1].TableName = "USOTERRENO_COMPUESTO";
                origen.Tables.Add(new V3.DataSetFuentes.UPRDataTable());
                origen.Tables[^1].TableName = "USOTERRENO_UPR";
            }

            // RESIDUO is built from the v2 SERVICIO typed table, so it has SERVICIO's columns.
            // Fase3_2 copies waste services into it column by column, by name.
            V2.DataSetFuentes.SERVICIODataTable residuos = new()
            {
                TableName = "RESIDUO"
            };
            origen.Tables.Add(residuos);
            origen.Tables.Add(new V3.DataSetFuentes.COMPUESTODataTable());
            origen.Tables[^1].TableName = "RESIDUO_COMPUESTO";
            origen.Tables.Add(new V3.DataSetFuentes.UPRDataTable());
            origen.Tables[^1].TableName = "RESIDUO_UPR";

            if (origen.Tables.IndexOf("SERVICIO") != -1)
            {
                origen.Tables.Add(new V3.DataSetFuentes.COMPUESTODataTable());
                origen.Tables[^1].TableName = "SERVICIO_COMPUESTO";
                origen.Tables.Add(new V3.DataSetFuentes.UPRDataTable());
                origen.Tables[^1].TableName = "SERVICIO_UPR";
            }

            if (origen.Tables.IndexOf("MATERIAPRIMA") != -1)
            {
                origen.Tables.Add(new V3.DataSetFuentes.COMPUESTODataTable());
                origen.Tables[^1].TableName = "MATERIAPRIMA_COMPUESTO";
                origen.Tables.Add(new V3.DataSetFuentes.UPRDataTable());
                origen.Tables[^1].TableName = "MATERIAPRIMA_UPR";

                // COMBUSTIBLE is a v2 MATERIAPRIMA typed table. Fuel and gas rows can then be
                // copied from MATERIAPRIMA by column name and later read back as MATERIAPRIMARow.
                V2.DataSetFuentes.MATERIAPRIMADataTable combustibles = new()
                {
                    TableName = "COMBUSTIBLE"
                };
                origen.Tables.Add(combustibles);
                origen.Tables.Add(new V3.DataSetFuentes.COMPUESTODataTable());
                origen.Tables[^1].TableName = "COMBUSTIBLE_COMPUESTO";
                origen.Tables.Add(new V3.DataSetFuentes.UPRDataTable());
                origen.Tables[^1].TableName = "COMBUSTIBLE_UPR";
            }
            if (origen.Tables.IndexOf("TIPOENERGIA") != -1)
            {
                origen.Tables.Add(new V3.DataSetFuentes.COMPUESTODataTable());
                origen.Tables[^1].TableName = "ENERGIA_COMPUESTO";
                origen.Tables.Add(new V3.DataSetFuentes.UPRDataTable());
                origen.Tables[^1].TableName = "ENERGIA_UPR";

            }
            if (origen.Tables.IndexOf("TIPOTRANSPORTE") != -1)
            {
                origen.Tables.Add(new V3.DataSetFuentes.COMPUESTODataTable());
                origen.Tables[^1].TableName = "VEHICULO_COMPUESTO";
                origen.Tables.Add(new V3.DataSetFuentes.UPRDataTable());
                origen.Tables[^1].TableName = "VEHICULO_UPR";
            }

            if (origen.Tables.IndexOf("TIPOTRANSPORTE") != -1)
            {
                // Fase3_2 writes DBNull into id_combustible when it is 0, so that column must
                // accept nulls first. The three consumption columns are relaxed the same way.
                origen.Tables["TIPOTRANSPORTE"].Columns["id_combustible"].AllowDBNull = true;
                origen.Tables["TIPOTRANSPORTE"].Columns["consumo"].AllowDBNull = true;
                origen.Tables["TIPOTRANSPORTE"].Columns["id_unidad_consumo_dividendo"].AllowDBNull = true;
                origen.Tables["TIPOTRANSPORTE"].Columns["id_unidad_consumo_divisor"].AllowDBNull = true;
            }

            // Fase3_1 always ends by calling Fase3_2, which ends by calling Fase3_3, so the whole
            // chain runs inside this call. biogenicas is HProcesar's list of material ids, while
            // mapaBiogenicas here is HProcesar's mapaOriginalBiog of id pairs.
            Fase3_1(origen, wnd, mapaSumideros, biogenicas, ref mapaBiogenicas);
        }

        /// <summary>
        /// Fase 3.1: Trata los datos de sumideros en la base de datos antigua
        /// </summary>
        /// <param name="origen">DataSet a procesar</param>
        /// <param name="wnd">Ventana de progreso</param>
        /// <param name="mapaSumideros">Mapa identificador servicio v2-v3 para sumideros</param>
        private static void Fase3_1(DataSet origen, IMensajes wnd, List<int[]> mapaSumideros, List<int> biogenicas, ref List<int[]> mapaBiogenicas)
        {
            // Turns each v2 sink type into an ALMACEN row, plus one ALMACEN_COMPUESTO and one
            // ALMACEN_UPR row holding its CO2 mass, numbered from 1. Each old-to-new id pair is
            // recorded in mapaSumideros. Without TIPOSUMIDERO no sinks exist, and Fase4 starts its
            // ALMACEN ids at 1.
            if (origen.Tables.IndexOf("TIPOSUMIDERO") == -1)
            {
                Fase3_2(origen, wnd, biogenicas, ref mapaBiogenicas);
                return;
            }

            wnd.SetTexto(CTraductor.st06);
            wnd.SetStatus();

            wnd.SetStatus();
            wnd.SetTotal(origen.Tables["TIPOSUMIDERO"].Rows.Count);
            int iId = 1;

            // The file's table is untyped: its rows are read through a typed copy.
            V2.DataSetFuentes.TIPOSUMIDERODataTable tipos = new();
            tipos.Merge(origen.Tables["TIPOSUMIDERO"]);
            origen.Tables.Remove("TIPOSUMIDERO");
            origen.Tables.Add(tipos);

            // Each pass handles the first remaining row and then deletes it, so iId follows row
            // order: three sink types become ALMACEN ids 1, 2 and 3. The same iId serves as
            // ALMACEN id, COMPUESTO id, UPR id and the id_dataset of both companions.
            while (origen.Tables["TIPOSUMIDERO"].Rows.Count > 0)
            {
                wnd.SetStatus();
                V2.DataSetFuentes.TIPOSUMIDERORow sumidero = (V2.DataSetFuentes.TIPOSUMIDERORow)origen.Tables["TIPOSUMIDERO"].Rows[0];

                V3.DataSetFuentes.FUENTE_DURACIONDataTable dtaSumideros = (V3.DataSetFuentes.FUENTE_DURACIONDataTable)origen.Tables["ALMACEN"];
                V3.DataSetFuentes.FUENTE_DURACIONRow rSumidero = dtaSumideros.NewFUENTE_DURACIONRow();
                rSumidero.id = iId;
                // tipo 15 and dqr 3 are the fixed values Fase3_3 also writes on every other
                // converted source. idu_para takes the sink's quantity unit, narrowed to short.
                rSumidero.tipo = 15;
                rSumidero.categoria = "Sumideros CO2";
                rSumidero.nombre = sumidero.nombre;
                rSumidero.descripcion = sumidero.descripcion;
                rSumidero.fuente = "";
                rSumidero.idu_para = (short)sumidero.idu_cantidad;
                rSumidero.dqr = 3;
                dtaSumideros.AddFUENTE_DURACIONRow(rSumidero);

                V3.DataSetFuentes.COMPUESTODataTable dtaSumideroComp = (V3.DataSetFuentes.COMPUESTODataTable)origen.Tables["ALMACEN_COMPUESTO"];
                // Holds the same values as the UPR row built next: iId twice, IDCO2, the CO2 mass
                // and its unit.
                dtaSumideroComp.AddCOMPUESTORow(iId, iId, IDCO2, sumidero.masa_co2, (short)sumidero.idu_masa_co2);

                V3.DataSetFuentes.UPRDataTable dtaSumideroUPR = (V3.DataSetFuentes.UPRDataTable)origen.Tables["ALMACEN_UPR"];
                V3.DataSetFuentes.UPRRow rSumideroUPR = dtaSumideroUPR.NewUPRRow();
                rSumideroUPR.id = iId;
                rSumideroUPR.id_dataset = iId;
                rSumideroUPR.id_elemento = IDCO2;
                rSumideroUPR.id_tipo = 0;
                rSumideroUPR.cantidad = sumidero.masa_co2;
                rSumideroUPR.idu_cantidad = (short)sumidero.idu_masa_co2;
                rSumideroUPR.idu_cantidad2 = (short)0;
                // idu_cantidad2 is set to 0 and then to null, so the stored row ends with it null.
                // calidad 14043 is the value every UPR row in this class receives.
                rSumideroUPR.calidad = 14043;
                rSumideroUPR.Setidu_cantidad2Null();
                dtaSumideroUPR.AddUPRRow(rSumideroUPR);

                // The pair is [v2 id_tipo_sumidero, ALMACEN id]. Fase6 passes the list to
                // CDataset.Procesar.
                mapaSumideros.Add([sumidero.id_tipo_sumidero, iId]);
                origen.Tables["TIPOSUMIDERO"].Rows[0].Delete();
                iId += 1;
            }

            // The emptied typed copy is removed, so no TIPOSUMIDERO table remains in the v3
            // layout.
            origen.Tables.Remove("TIPOSUMIDERO");

            Fase3_2(origen, wnd, biogenicas, ref mapaBiogenicas);
        }

        /// <summary>
        /// Fase 3.2: Trata los datos de fuentes en la base de datos antigua
        /// </summary>
        /// <param name="origen">DataSet a procesar</param>
        /// <param name="wnd">Ventana de progreso</param>
        private static void Fase3_2(DataSet origen, IMensajes wnd, List<int> biogenicas, ref List<int[]> mapaBiogenicas)
        {

            // Fills the companion tables. Each converted source gets one COMPUESTO row and one UPR
            // row per emitted element; the two rows share an id and point back through id_dataset.
            // Ids restart at 1 for each family of tables. Waste services move to RESIDUO, fuels
            // and gases move to COMBUSTIBLE, biogenic materials gain COMBUSTIBLE copies, and
            // Fase3_3 is called at the end.
            wnd.SetTexto(CTraductor.st08);
            wnd.SetStatus();

            // One COMBUSTIBLE copy is made per biogenic id, starting one above the largest
            // MATERIAPRIMA id. With ids 1 to 5 and biogenicas [2, 4], the copies get 6 and 7 and
            // mapaBiogenicas gets [2, 6] and [4, 7]. An id with no matching row makes no copy and
            // uses no id.
            if (biogenicas.Count > 0)
            {
                int iIdMat = 0;

                foreach (DataRow r in origen.Tables["MATERIAPRIMA"].Rows)
                {
                    if ((int)r["id_materia_prima"] > iIdMat) iIdMat = (int)r["id_materia_prima"];
                }
                iIdMat += 1;

                foreach (int iIndBio in biogenicas)
                {
                    foreach (DataRow r in origen.Tables["MATERIAPRIMA"].Rows)
                    {
                        if ((int)r["id_materia_prima"] == iIndBio)
                        {
                            DataRow r1 = origen.Tables["COMBUSTIBLE"].NewRow();
                            foreach (DataColumn c in origen.Tables["MATERIAPRIMA"].Columns)
                            {
                                // Only columns present in both tables are copied; the rest keep
                                // the new row's defaults.
                                if (origen.Tables["COMBUSTIBLE"].Columns.IndexOf(c.ColumnName) != -1)
                                {
                                    r1[c.ColumnName] = r[c.ColumnName];
                                }
                            }
                            if ((bool)r1["gas"])
                            {
                                r1["factor_emision"] = (double)r1["GWP_100"];
                                r1["factor_emision_dividendo"] = 33;
                                r1["factor_emision_divisor"] = 33;
                            }
                            // GWP_20 = -10000 marks the row as a biogenic copy. The COMBUSTIBLE
                            // loop below tests this value to choose IDCO2BIOG, and Fase3_3 then
                            // drops GWP_20.
                            r1["GWP_20"] = -10000d;
                            r1["id_materia_prima"] = iIdMat;
                            origen.Tables["COMBUSTIBLE"].Rows.Add(r1);
                            mapaBiogenicas.Add([iIndBio, iIdMat]);
                            iIdMat += 1;
                            break;
                        }
                    }
                }
            }

            // Each land-use change gets one CO2 pair holding GHG_emisiones in unit 22. The pairs
            // are numbered 1, 2, 3 in row order and tied to id_landusechange.
            if (origen.Tables.IndexOf("CAMBIOUSOTERRENO") != -1)
            {
                int id = 1;
                wnd.SetTotal(origen.Tables["CAMBIOUSOTERRENO"].Rows.Count);

                foreach (DataRow r in origen.Tables["CAMBIOUSOTERRENO"].Rows)
                {
                    wnd.SetStatus();

                    V3.DataSetFuentes.COMPUESTODataTable dtaComp = (V3.DataSetFuentes.COMPUESTODataTable)origen.Tables["USOTERRENO_COMPUESTO"];
                    V3.DataSetFuentes.COMPUESTORow rComp = dtaComp.NewCOMPUESTORow();
                    rComp.id = id;
                    rComp.id_dataset = (int)r["id_landusechange"];
                    rComp.cantidad = (double)r["GHG_emisiones"];
                    rComp.idu_cantidad = 22;
                    rComp.id_compuesto = IDCO2;
                    dtaComp.AddCOMPUESTORow(rComp);

                    V3.DataSetFuentes.UPRDataTable dtaUPR = (V3.DataSetFuentes.UPRDataTable)origen.Tables["USOTERRENO_UPR"];
                    V3.DataSetFuentes.UPRRow rUPR = dtaUPR.NewUPRRow();
                    rUPR.id = id;
                    rUPR.id_dataset = (int)r["id_landusechange"];
                    rUPR.id_elemento = IDCO2;
                    rUPR.id_tipo = 0;
                    rUPR.cantidad = (double)r["GHG_emisiones"];
                    rUPR.idu_cantidad = 22;
                    rUPR.calidad = 14043;
                    dtaUPR.AddUPRRow(rUPR);

                    id += 1;
                }
            }

            if (origen.Tables.IndexOf("SERVICIO") != -1)
            {
                int id = 1;
                // The total is doubled because SERVICIO is walked twice: once to build rows and
                // once to remove waste rows.
                wnd.SetTotal(origen.Tables["SERVICIO"].Rows.Count * 2);

                foreach (DataRow r in origen.Tables["SERVICIO"].Rows)
                {
                    wnd.SetStatus();
                    // A waste service is copied into RESIDUO and skipped here. It gets its
                    // companion rows in the RESIDUO block below.
                    if ((bool)r["residuo"])
                    {
                        DataRow r1 = origen.Tables["RESIDUO"].NewRow();
                        foreach (DataColumn c in origen.Tables["SERVICIO"].Columns)
                        {
                            if (origen.Tables["RESIDUO"].Columns.IndexOf(c.ColumnName) != -1)
                            {
                                r1[c.ColumnName] = r[c.ColumnName];
                            }
                        }
                        origen.Tables["RESIDUO"].Rows.Add(r1);
                        continue;
                    }
                    // Every other service gets four pairs: CO2 from factor_emision, then green,
                    // blue and grey water. id advances once per pair, so the first service uses
                    // ids 1 to 4 and the second 5 to 8 in both SERVICIO_COMPUESTO and
                    // SERVICIO_UPR.
                    V3.DataSetFuentes.COMPUESTODataTable dtaComp = (V3.DataSetFuentes.COMPUESTODataTable)origen.Tables["SERVICIO_COMPUESTO"];
                    V3.DataSetFuentes.COMPUESTORow rComp = dtaComp.NewCOMPUESTORow();
                    rComp.id = id;
                    rComp.id_dataset = (int)r["id_servicio"];
                    rComp.id_compuesto = IDCO2;
                    rComp.cantidad = (double)r["factor_emision"];
                    // (short)(int) unboxes the stored int before narrowing it. A direct (short)
                    // cast of a boxed int would throw InvalidCastException.
                    rComp.idu_cantidad = (short)(int)r["factor_emision_dividendo"];
                    dtaComp.AddCOMPUESTORow(rComp);

                    V3.DataSetFuentes.UPRDataTable dtaUPR = (V3.DataSetFuentes.UPRDataTable)origen.Tables["SERVICIO_UPR"];
                    V3.DataSetFuentes.UPRRow rUPR = dtaUPR.NewUPRRow();
                    rUPR.id = id;
                    rUPR.id_dataset = (int)r["id_servicio"];
                    rUPR.id_elemento = IDCO2;
                    rUPR.id_tipo = 0;
                    rUPR.cantidad = (double)r["factor_emision"];
                    rUPR.idu_cantidad = (short)(int)r["factor_emision_dividendo"];
                    rUPR.calidad = 14043;
                    dtaUPR.AddUPRRow(rUPR);
                    id += 1;

                    rComp = dtaComp.NewCOMPUESTORow();
                    rComp.id = id;
                    rComp.id_dataset = (int)r["id_servicio"];
                    rComp.id_compuesto = IDAGUAV;
                    rComp.cantidad = (double)r["agua_verde"];
                    rComp.idu_cantidad = (short)(int)r["idu_agua_verde"];
                    dtaComp.AddCOMPUESTORow(rComp);

                    rUPR = dtaUPR.NewUPRRow();
                    rUPR.id = id;
                    rUPR.id_dataset = (int)r["id_servicio"];
                    rUPR.id_elemento = IDAGUAV;
                    rUPR.id_tipo = 0;
                    rUPR.cantidad = (double)r["agua_verde"];
                    rUPR.idu_cantidad = (short)(int)r["idu_agua_verde"];
                    rUPR.calidad = 14043;
                    dtaUPR.AddUPRRow(rUPR);
                    id += 1;

                    rComp = dtaComp.NewCOMPUESTORow();
                    rComp.id = id;
                    rComp.id_dataset = (int)r["id_servicio"];
                    rComp.id_compuesto = IDAGUAA;
                    rComp.cantidad = (double)r["agua_azul"];
                    rComp.idu_cantidad = (short)(int)r["idu_agua_azul"];
                    dtaComp.AddCOMPUESTORow(rComp);

                    rUPR = dtaUPR.NewUPRRow();
                    rUPR.id = id;
                    rUPR.id_dataset = (int)r["id_servicio"];
                    rUPR.id_elemento = IDAGUAA;
                    rUPR.id_tipo = 0;
                    rUPR.cantidad = (double)r["agua_azul"];
                    rUPR.idu_cantidad = (short)(int)r["idu_agua_azul"];
                    rUPR.calidad = 14043;
                    dtaUPR.AddUPRRow(rUPR);
                    id += 1;

                    rComp = dtaComp.NewCOMPUESTORow();
                    rComp.id = id;
                    rComp.id_dataset = (int)r["id_servicio"];
                    rComp.id_compuesto = IDAGUAG;
                    rComp.cantidad = (double)r["agua_gris"];
                    rComp.idu_cantidad = (short)(int)r["idu_agua_gris"];
                    dtaComp.AddCOMPUESTORow(rComp);

                    rUPR = dtaUPR.NewUPRRow();
                    rUPR.id = id;
                    rUPR.id_dataset = (int)r["id_servicio"];
                    rUPR.id_elemento = IDAGUAG;
                    rUPR.id_tipo = 0;
                    rUPR.cantidad = (double)r["agua_gris"];
                    rUPR.idu_cantidad = (short)(int)r["idu_agua_gris"];
                    rUPR.calidad = 14043;
                    dtaUPR.AddUPRRow(rUPR);
                    id += 1;
                }

                // Waste rows are removed from the end backwards, so each removal leaves the
                // indexes of rows still to be checked unchanged.
                for (int iInd = origen.Tables["SERVICIO"].Rows.Count - 1; iInd >= 0; iInd--)
                {
                    wnd.SetStatus();
                    if ((bool)origen.Tables["SERVICIO"].Rows[iInd]["residuo"])
                        origen.Tables["SERVICIO"].Rows.RemoveAt(iInd);
                }
            }

            {
                // Runs whether or not SERVICIO existed, because Fase3 always adds RESIDUO; an
                // empty RESIDUO yields no rows. Each waste gets the same four pairs as a service,
                // numbered from 1 in RESIDUO_COMPUESTO and RESIDUO_UPR.
                int id = 1;
                wnd.SetTotal(origen.Tables["RESIDUO"].Rows.Count);

                foreach (DataRow r in origen.Tables["RESIDUO"].Rows)
                {
                    wnd.SetStatus();
                    V3.DataSetFuentes.COMPUESTODataTable dtaComp = (V3.DataSetFuentes.COMPUESTODataTable)origen.Tables["RESIDUO_COMPUESTO"];
                    V3.DataSetFuentes.COMPUESTORow rComp = dtaComp.NewCOMPUESTORow();
                    rComp.id = id;
                    rComp.id_compuesto = IDCO2;
                    rComp.id_dataset = (int)r["id_servicio"];
                    rComp.cantidad = (double)r["factor_emision"];
                    rComp.idu_cantidad = (short)(int)r["factor_emision_dividendo"];
                    dtaComp.AddCOMPUESTORow(rComp);

                    V3.DataSetFuentes.UPRDataTable dtaUPR = (V3.DataSetFuentes.UPRDataTable)origen.Tables["RESIDUO_UPR"];
                    V3.DataSetFuentes.UPRRow rUPR = dtaUPR.NewUPRRow();
                    rUPR.id = id;
                    rUPR.id_dataset = (int)r["id_servicio"];
                    rUPR.id_elemento = IDCO2;
                    rUPR.id_tipo = 0;
                    rUPR.cantidad = (double)r["factor_emision"];
                    rUPR.idu_cantidad = (short)(int)r["factor_emision_dividendo"];
                    rUPR.calidad = 14043;
                    dtaUPR.AddUPRRow(rUPR);
                    id += 1;

                    rComp = dtaComp.NewCOMPUESTORow();
                    rComp.id = id;
                    rComp.id_dataset = (int)r["id_servicio"];
                    rComp.id_compuesto = IDAGUAV;
                    rComp.cantidad = (double)r["agua_verde"];
                    rComp.idu_cantidad = (short)(int)r["idu_agua_verde"];
                    dtaComp.AddCOMPUESTORow(rComp);

                    rUPR = dtaUPR.NewUPRRow();
                    rUPR.id = id;
                    rUPR.id_dataset = (int)r["id_servicio"];
                    rUPR.id_elemento = IDAGUAV;
                    rUPR.id_tipo = 0;
                    rUPR.cantidad = (double)r["agua_verde"];
                    rUPR.idu_cantidad = (short)(int)r["idu_agua_verde"];
                    rUPR.calidad = 14043;
                    dtaUPR.AddUPRRow(rUPR);
                    id += 1;

                    rComp = dtaComp.NewCOMPUESTORow();
                    rComp.id = id;
                    rComp.id_dataset = (int)r["id_servicio"];
                    rComp.id_compuesto = IDAGUAA;
                    rComp.cantidad = (double)r["agua_azul"];
                    rComp.idu_cantidad = (short)(int)r["idu_agua_azul"];
                    dtaComp.AddCOMPUESTORow(rComp);

                    rUPR = dtaUPR.NewUPRRow();
                    rUPR.id = id;
                    rUPR.id_dataset = (int)r["id_servicio"];
                    rUPR.id_elemento = IDAGUAA;
                    rUPR.id_tipo = 0;
                    rUPR.cantidad = (double)r["agua_azul"];
                    rUPR.idu_cantidad = (short)(int)r["idu_agua_azul"];
                    rUPR.calidad = 14043;
                    dtaUPR.AddUPRRow(rUPR);
                    id += 1;

                    rComp = dtaComp.NewCOMPUESTORow();
                    rComp.id = id;
                    rComp.id_dataset = (int)r["id_servicio"];
                    rComp.id_compuesto = IDAGUAG;
                    rComp.cantidad = (double)r["agua_gris"];
                    rComp.idu_cantidad = (short)(int)r["idu_agua_gris"];
                    dtaComp.AddCOMPUESTORow(rComp);

                    rUPR = dtaUPR.NewUPRRow();
                    rUPR.id = id;
                    rUPR.id_dataset = (int)r["id_servicio"];
                    rUPR.id_elemento = IDAGUAG;
                    rUPR.id_tipo = 0;
                    rUPR.cantidad = (double)r["agua_gris"];
                    rUPR.idu_cantidad = (short)(int)r["idu_agua_gris"];
                    rUPR.calidad = 14043;
                    dtaUPR.AddUPRRow(rUPR);
                    id += 1;
                }

                // Renamed only after the loop has read id_servicio. Fase6 and Fase7 look the key
                // up as id.
                origen.Tables["RESIDUO"].Columns["id_servicio"].ColumnName = "id";
                origen.Tables["RESIDUO"].Columns["id"].Caption = "id";

                // Without MATERIAPRIMA, the fuel tables and their companions are created empty
                // here. The code below indexes MATERIAPRIMA, COMBUSTIBLE and their companions
                // unconditionally.
                if (origen.Tables.IndexOf("MATERIAPRIMA") == -1)
                {
                    origen.Tables.Add(new V2.DataSetFuentes.MATERIAPRIMADataTable());
                    origen.Tables.Add(new V3.DataSetFuentes.COMPUESTODataTable());
                    origen.Tables[^1].TableName = "MATERIAPRIMA_COMPUESTO";
                    origen.Tables.Add(new V3.DataSetFuentes.UPRDataTable());
                    origen.Tables[^1].TableName = "MATERIAPRIMA_UPR";

                    V2.DataSetFuentes.MATERIAPRIMADataTable combustibles = new()
                    {
                        TableName = "COMBUSTIBLE"
                    };
                    origen.Tables.Add(combustibles);

                    origen.Tables.Add(new V3.DataSetFuentes.COMPUESTODataTable());
                    origen.Tables[^1].TableName = "COMBUSTIBLE_COMPUESTO";
                    origen.Tables.Add(new V3.DataSetFuentes.UPRDataTable());
                    origen.Tables[^1].TableName = "COMBUSTIBLE_UPR";
                }

                {
                    // iMatPa ends one above the largest material id and biogenic copy id, or at 1
                    // for an empty table. The recycling CO2 fuel takes that id.
                    int iMatPa = 1;

                    foreach (DataRow r in origen.Tables["MATERIAPRIMA"].Rows)
                    {
                        if ((int)r["id_materia_prima"] >= iMatPa)
                            iMatPa = (int)r["id_materia_prima"] + 1;
                    }
                    foreach (int[] map in mapaBiogenicas)
                    {
                        if (map[1] >= iMatPa)
                            iMatPa = map[1] + 1;
                    }

                    {
                        // The recycling CO2 fuel is added before any fuel is copied from
                        // MATERIAPRIMA, so COMBUSTIBLE always holds it. Fase6 finds it by the
                        // exact nombre set below, so that text must match the lookup there.
                        V2.DataSetFuentes.MATERIAPRIMARow rCO2Reciclado = ((V2.DataSetFuentes.MATERIAPRIMADataTable)origen.Tables["COMBUSTIBLE"]).NewMATERIAPRIMARow();
                        rCO2Reciclado.id_materia_prima = iMatPa;
                        rCO2Reciclado.categoria = "(Compatibilidad Air.e v.2)";
                        rCO2Reciclado.nombre = "CO2 para reciclado";
                        rCO2Reciclado.descripcion = "";
                        rCO2Reciclado.fuente = "";
                        rCO2Reciclado.gas = false;
                        rCO2Reciclado.combustible = true;
                        rCO2Reciclado.factor_emision = 1;
                        rCO2Reciclado.factor_emision_dividendo = 1;
                        rCO2Reciclado.factor_emision_divisor = 1;
                        rCO2Reciclado.densidad = 0;
                        rCO2Reciclado.unidad_densidad_dividendo = 1;   // (kg)
                        rCO2Reciclado.unidad_densidad_divisor = 4;     // (m3)
                        rCO2Reciclado.poder_calorifico = 0;
                        rCO2Reciclado.unidad_poder_calorifico_dividendo = 6; // (MJ)
                        rCO2Reciclado.unidad_poder_calorifico_divisor = 1;   // (kg)
                        rCO2Reciclado.pcb_policlorobifenilos = false;
                        rCO2Reciclado.GWP_100 = 0;
                        rCO2Reciclado.GWP_20 = 0;
                        rCO2Reciclado.GWP_500 = 0;
                        rCO2Reciclado.GWP_SAR = 0;
                        rCO2Reciclado.reduccion_co2 = 0;
                        rCO2Reciclado.id_unidad_reduccion = 1;   // (kg)
                        rCO2Reciclado.coste = 0;
                        rCO2Reciclado.id_unidad_coste = 1;   // (kg)
                        rCO2Reciclado.referencias = 0;
                        rCO2Reciclado.agua_verde = 0;
                        rCO2Reciclado.agua_gris = 0;
                        rCO2Reciclado.agua_azul = 0;
                        rCO2Reciclado.idu_agua_azul = 4;
                        rCO2Reciclado.idu_agua_gris = 4;
                        rCO2Reciclado.idu_agua_verde = 4;

                        origen.Tables["COMBUSTIBLE"].Rows.Add(rCO2Reciclado);
                    }

                    // Doubled for the copy pass and the removal pass over MATERIAPRIMA.
                    wnd.SetTotal(origen.Tables["MATERIAPRIMA"].Rows.Count * 2);

                    foreach (DataRow r in origen.Tables["MATERIAPRIMA"].Rows)
                    {
                        wnd.SetStatus();
                        if ((bool)r["combustible"] || (bool)r["gas"])
                        {
                            // A fuel or gas row with id 0 is not copied. The removal loop below
                            // still deletes it from MATERIAPRIMA, because that loop checks only
                            // the two flags.
                            if ((int)r["id_materia_prima"] == 0) continue;

                            // The gas rewrite changes the MATERIAPRIMA row itself before the copy,
                            // so the copy carries factor_emision equal to GWP_100 with unit 33 as
                            // both dividend and divisor.
                            if ((bool)r["gas"])
                            {
                                r["factor_emision"] = (double)r["GWP_100"];
                                r["factor_emision_dividendo"] = 33; // (kg/kmol)
                                r["factor_emision_divisor"] = 33;  // (kg/kmol)
                            }

                            V2.DataSetFuentes.MATERIAPRIMARow r1 = ((V2.DataSetFuentes.MATERIAPRIMADataTable)origen.Tables["COMBUSTIBLE"]).NewMATERIAPRIMARow();

                            foreach (DataColumn c in origen.Tables["MATERIAPRIMA"].Columns)
                            {
                                if (origen.Tables["COMBUSTIBLE"].Columns.IndexOf(c.ColumnName) != -1)
                                {
                                    r1[c.ColumnName] = r[c.ColumnName];
                                }
                            }

                            origen.Tables["COMBUSTIBLE"].Rows.Add(r1);
                        }
                    }

                    // id restarts at 1 for COMBUSTIBLE_COMPUESTO and COMBUSTIBLE_UPR. COMBUSTIBLE
                    // now holds the biogenic copies, then the recycling fuel, then the copied
                    // fuels and gases, and each row gets four pairs.
                    id = 1;
                    wnd.SetTotal(origen.Tables["COMBUSTIBLE"].Rows.Count);

                    foreach (V2.DataSetFuentes.MATERIAPRIMARow r in origen.Tables["COMBUSTIBLE"].Rows)
                    {
                        wnd.SetStatus();

                        if (r.gas)
                        {
                            // Gas categories get a 29-character prefix, and the result is cut to
                            // 255 characters. A 250-character category becomes 279 characters and
                            // is then cut to 255.
                            string strAux = "(Compatibilidad Air.e v.2) - " + r.categoria;
                            if (strAux.Length > 255) strAux = strAux[..255];
                            r.categoria = strAux;
                        }

                        V3.DataSetFuentes.COMPUESTODataTable dtaComp = (V3.DataSetFuentes.COMPUESTODataTable)origen.Tables["COMBUSTIBLE_COMPUESTO"];
                        V3.DataSetFuentes.UPRDataTable dtaUPR = (V3.DataSetFuentes.UPRDataTable)origen.Tables["COMBUSTIBLE_UPR"];
                        V3.DataSetFuentes.COMPUESTORow rComp = dtaComp.NewCOMPUESTORow();
                        rComp.id = id;
                        rComp.id_dataset = r.id_materia_prima;
                        // A fuel whose GWP_20 equals the -10000 marker, compared exactly, gets
                        // IDCO2BIOG. Every other fuel gets IDCO2, including the recycling fuel,
                        // whose GWP_20 is 0.
                        rComp.id_compuesto = (r.GWP_20 != -10000) ? IDCO2 : IDCO2BIOG;
                        rComp.cantidad = r.factor_emision;
                        rComp.idu_cantidad = (short)r.factor_emision_dividendo;
                        dtaComp.AddCOMPUESTORow(rComp);

                        V3.DataSetFuentes.UPRRow rUPR = dtaUPR.NewUPRRow();
                        rUPR.id = id;
                        rUPR.id_dataset = r.id_materia_prima;
                        rUPR.id_elemento = (r.GWP_20 != -10000) ? IDCO2 : IDCO2BIOG;
                        rUPR.id_tipo = 0;
                        rUPR.cantidad = r.factor_emision;
                        rUPR.idu_cantidad = (short)r.factor_emision_dividendo;
                        rUPR.calidad = 14043;
                        dtaUPR.AddUPRRow(rUPR);
                        id += 1;

                        rComp = dtaComp.NewCOMPUESTORow();
                        rComp.id = id;
                        rComp.id_dataset = r.id_materia_prima;
                        rComp.id_compuesto = IDAGUAV;
                        rComp.cantidad = r.agua_verde;
                        rComp.idu_cantidad = (short)r.idu_agua_verde;
                        dtaComp.AddCOMPUESTORow(rComp);

                        rUPR = dtaUPR.NewUPRRow();
                        rUPR.id = id;
                        rUPR.id_dataset = r.id_materia_prima;
                        rUPR.id_elemento = IDAGUAV;
                        rUPR.id_tipo = 0;
                        rUPR.cantidad = r.agua_verde;
                        rUPR.idu_cantidad = (short)r.idu_agua_verde;
                        rUPR.calidad = 14043;
                        dtaUPR.AddUPRRow(rUPR);
                        id += 1;

                        rComp = dtaComp.NewCOMPUESTORow();
                        rComp.id = id;
                        rComp.id_dataset = r.id_materia_prima;
                        rComp.id_compuesto = IDAGUAA;
                        rComp.cantidad = r.agua_azul;
                        rComp.idu_cantidad = (short)r.idu_agua_azul;
                        dtaComp.AddCOMPUESTORow(rComp);

                        rUPR = dtaUPR.NewUPRRow();
                        rUPR.id = id;
                        rUPR.id_dataset = r.id_materia_prima;
                        rUPR.id_elemento = IDAGUAA;
                        rUPR.id_tipo = 0;
                        rUPR.cantidad = r.agua_azul;
                        rUPR.idu_cantidad = (short)r.idu_agua_azul;
                        rUPR.calidad = 14043;
                        dtaUPR.AddUPRRow(rUPR);
                        id += 1;

                        rComp = dtaComp.NewCOMPUESTORow();
                        rComp.id = id;
                        rComp.id_dataset = r.id_materia_prima;
                        rComp.id_compuesto = IDAGUAG;
                        rComp.cantidad = r.agua_gris;
                        rComp.idu_cantidad = (short)r.idu_agua_gris;
                        dtaComp.AddCOMPUESTORow(rComp);

                        rUPR = dtaUPR.NewUPRRow();
                        rUPR.id = id;
                        rUPR.id_dataset = r.id_materia_prima;
                        rUPR.id_elemento = IDAGUAG;
                        rUPR.id_tipo = 0;
                        rUPR.cantidad = r.agua_gris;
                        rUPR.idu_cantidad = (short)r.idu_agua_gris;
                        rUPR.calidad = 14043;
                        dtaUPR.AddUPRRow(rUPR);
                        id += 1;
                    }

                    // Fase6 and Fase7 read the COMBUSTIBLE key as id, including when Fase6 looks
                    // up the recycling fuel.
                    origen.Tables["COMBUSTIBLE"].Columns["id_materia_prima"].ColumnName = "id";
                    origen.Tables["COMBUSTIBLE"].Columns["id"].Caption = "id";

                    // Removing backwards keeps indexes valid. Afterwards no fuel or gas row
                    // remains in MATERIAPRIMA.
                    for (int iInd = origen.Tables["MATERIAPRIMA"].Rows.Count - 1; iInd >= 0; iInd--)
                    {
                        wnd.SetStatus();
                        DataRow r = origen.Tables["MATERIAPRIMA"].Rows[iInd];
                        if ((bool)r["combustible"] || (bool)r["gas"])
                            origen.Tables["MATERIAPRIMA"].Rows.RemoveAt(iInd);
                    }

                    // The remaining materials get four pairs each, numbered from 1 in the
                    // MATERIAPRIMA companions.
                    id = 1;
                    foreach (DataRow r in origen.Tables["MATERIAPRIMA"].Rows)
                    {
                        V3.DataSetFuentes.COMPUESTODataTable dtaComp = (V3.DataSetFuentes.COMPUESTODataTable)origen.Tables["MATERIAPRIMA_COMPUESTO"];
                        V3.DataSetFuentes.COMPUESTORow rComp = dtaComp.NewCOMPUESTORow();
                        rComp.id = id;
                        rComp.id_dataset = (int)r["id_materia_prima"];
                        rComp.id_compuesto = IDCO2;
                        rComp.cantidad = (double)r["factor_emision"];
                        rComp.idu_cantidad = (short)(int)r["factor_emision_dividendo"];
                        dtaComp.AddCOMPUESTORow(rComp);

                        V3.DataSetFuentes.UPRDataTable dtaUPR = (V3.DataSetFuentes.UPRDataTable)origen.Tables["MATERIAPRIMA_UPR"];
                        V3.DataSetFuentes.UPRRow rUPR = dtaUPR.NewUPRRow();
                        rUPR.id = id;
                        rUPR.id_dataset = (int)r["id_materia_prima"];
                        rUPR.id_elemento = IDCO2;
                        rUPR.id_tipo = 0;
                        rUPR.cantidad = (double)r["factor_emision"];
                        rUPR.idu_cantidad = (short)(int)r["factor_emision_dividendo"];
                        rUPR.calidad = 14043;
                        dtaUPR.AddUPRRow(rUPR);
                        id += 1;

                        rComp = dtaComp.NewCOMPUESTORow();
                        rComp.id = id;
                        rComp.id_dataset = (int)r["id_materia_prima"];
                        rComp.id_compuesto = IDAGUAV;
                        rComp.cantidad = (double)r["agua_verde"];
                        rComp.idu_cantidad = (short)(int)r["idu_agua_verde"];
                        dtaComp.AddCOMPUESTORow(rComp);

                        rUPR = dtaUPR.NewUPRRow();
                        rUPR.id = id;
                        rUPR.id_dataset = (int)r["id_materia_prima"];
                        rUPR.id_elemento = IDAGUAV;
                        rUPR.id_tipo = 0;
                        rUPR.cantidad = (double)r["agua_verde"];
                        rUPR.idu_cantidad = (short)(int)r["idu_agua_verde"];
                        rUPR.calidad = 14043;
                        dtaUPR.AddUPRRow(rUPR);
                        id += 1;

                        rComp = dtaComp.NewCOMPUESTORow();
                        rComp.id = id;
                        rComp.id_dataset = (int)r["id_materia_prima"];
                        rComp.id_compuesto = IDAGUAA;
                        rComp.cantidad = (double)r["agua_azul"];
                        rComp.idu_cantidad = (short)(int)r["idu_agua_azul"];
                        dtaComp.AddCOMPUESTORow(rComp);

                        rUPR = dtaUPR.NewUPRRow();
                        rUPR.id = id;
                        rUPR.id_dataset = (int)r["id_materia_prima"];
                        rUPR.id_elemento = IDAGUAA;
                        rUPR.id_tipo = 0;
                        rUPR.cantidad = (double)r["agua_azul"];
                        rUPR.idu_cantidad = (short)(int)r["idu_agua_azul"];
                        rUPR.calidad = 14043;
                        dtaUPR.AddUPRRow(rUPR);
                        id += 1;

                        rComp = dtaComp.NewCOMPUESTORow();
                        rComp.id = id;
                        rComp.id_dataset = (int)r["id_materia_prima"];
                        rComp.id_compuesto = IDAGUAG;
                        rComp.cantidad = (double)r["agua_gris"];
                        rComp.idu_cantidad = (short)(int)r["idu_agua_gris"];
                        dtaComp.AddCOMPUESTORow(rComp);

                        rUPR = dtaUPR.NewUPRRow();
                        rUPR.id = id;
                        rUPR.id_dataset = (int)r["id_materia_prima"];
                        rUPR.id_elemento = IDAGUAG;
                        rUPR.id_tipo = 0;
                        rUPR.cantidad = (double)r["agua_gris"];
                        rUPR.idu_cantidad = (short)(int)r["idu_agua_gris"];
                        rUPR.calidad = 14043;
                        dtaUPR.AddUPRRow(rUPR);
                        id += 1;
                    }

                    if (origen.Tables.IndexOf("TIPOTRANSPORTE") != -1)
                    {
                        wnd.SetTotal(origen.Tables["TIPOTRANSPORTE"].Rows.Count * 2);

                        foreach (DataRow r in origen.Tables["TIPOTRANSPORTE"].Rows)
                        {
                            wnd.SetStatus();
                            // A zero fuel id becomes DBNull, which the AllowDBNull change in Fase3
                            // permits. Fase3_3 and Fase7 skip null fuel ids.
                            if ((int)r["id_combustible"] == 0) r["id_combustible"] = System.DBNull.Value;

                            // se pasa de emisiones / unidades de capacidad a emisiones / unidad de capacidad
                            // porque en la versión 3 solo se puede emitir por pasajeros
                            if ((int)r["id_unidad_capacidad"] == -2)
                            {
                                // For example, factor_emision 120 with capacidad 40 becomes 3 and
                                // the unit becomes 1, while every row not in unit -2 gets 0.
                                // Fase3_3 sets por_pasajero true only for unit 1, so only rows
                                // that started at -2 end up per passenger.
                                r["factor_emision"] = (double)r["factor_emision"] / (double)r["capacidad"];
                                r["id_unidad_capacidad"] = 1;
                            }
                            else
                                r["id_unidad_capacidad"] = 0;
                        }

                        foreach (DataRow r in origen.Tables["TIPOTRANSPORTE"].Rows)
                        {
                            // Only the first row with id 0 is deleted. The loop stops at once, so
                            // enumeration does not continue over a collection Delete may have
                            // changed.
                            if ((int)r["id_tipo_transporte"] == 0)
                            {
                                r.Delete();
                                break;
                            }
                        }

                        {
                            int iInd = 1;

                            foreach (DataRow r in origen.Tables["TIPOTRANSPORTE"].Rows)
                            {
                                wnd.SetStatus();
                                // Only vehicles with a nonzero factor get a CO2 pair, and iInd
                                // counts only those: factors 0, 2.5, 0, 1.1 give ids 1 and 2.
                                if ((double)r["factor_emision"] != 0)
                                {
                                    V3.DataSetFuentes.COMPUESTODataTable dtaComp = (V3.DataSetFuentes.COMPUESTODataTable)origen.Tables["VEHICULO_COMPUESTO"];
                                    V3.DataSetFuentes.COMPUESTORow rComp = dtaComp.NewCOMPUESTORow();
                                    rComp.id = iInd;
                                    rComp.id_dataset = (int)r["id_tipo_transporte"];
                                    rComp.id_compuesto = IDCO2;
                                    rComp.cantidad = (double)r["factor_emision"];
                                    rComp.idu_cantidad = (short)(int)r["id_unidad_factor_dividendo"];
                                    dtaComp.AddCOMPUESTORow(rComp);

                                    V3.DataSetFuentes.UPRDataTable dtaUPR = (V3.DataSetFuentes.UPRDataTable)origen.Tables["VEHICULO_UPR"];
                                    V3.DataSetFuentes.UPRRow rUPR = dtaUPR.NewUPRRow();
                                    rUPR.id = iInd;
                                    rUPR.id_dataset = (int)r["id_tipo_transporte"];
                                    rUPR.id_elemento = IDCO2;
                                    rUPR.id_tipo = 0;
                                    rUPR.cantidad = (double)r["factor_emision"];
                                    rUPR.idu_cantidad = (short)(int)r["id_unidad_factor_dividendo"];
                                    rUPR.calidad = 14043;
                                    dtaUPR.AddUPRRow(rUPR);
                                    iInd += 1;
                                }
                            }
                        }
                    }

                    if (origen.Tables.IndexOf("TIPOENERGIA") != -1)
                    {
                        foreach (DataRow r in origen.Tables["TIPOENERGIA"].Rows)
                        {
                            // Removes the first energy type with id 0, breaking out for the same
                            // reason as the vehicle loop.
                            if ((int)r["id_tipo_energia"] == 0)
                            {
                                r.Delete();
                                break;
                            }
                        }

                        wnd.SetTotal(origen.Tables["TIPOENERGIA"].Rows.Count);

                        {
                            // Energy types get three pairs (CO2, blue and grey water) and no green
                            // water, so ids advance by 3 per energy type.
                            id = 1;

                            foreach (DataRow r in origen.Tables["TIPOENERGIA"].Rows)
                            {
                                wnd.SetStatus();

                                V3.DataSetFuentes.COMPUESTODataTable dtaComp = (V3.DataSetFuentes.COMPUESTODataTable)origen.Tables["ENERGIA_COMPUESTO"];
                                V3.DataSetFuentes.COMPUESTORow rComp = dtaComp.NewCOMPUESTORow();
                                rComp.id = id;
                                rComp.id_dataset = (int)r["id_tipo_energia"];
                                rComp.id_compuesto = IDCO2;
                                rComp.cantidad = (double)r["factor_emision"];
                                rComp.idu_cantidad = (short)(int)r["unidad_factor_dividendo"];
                                dtaComp.AddCOMPUESTORow(rComp);

                                V3.DataSetFuentes.UPRDataTable dtaUPR = (V3.DataSetFuentes.UPRDataTable)origen.Tables["ENERGIA_UPR"];
                                V3.DataSetFuentes.UPRRow rUPR = dtaUPR.NewUPRRow();
                                rUPR.id = id;
                                rUPR.id_dataset = (int)r["id_tipo_energia"];
                                rUPR.id_elemento = IDCO2;
                                rUPR.id_tipo = 0;
                                rUPR.cantidad = (double)r["factor_emision"];
                                rUPR.idu_cantidad = (short)(int)r["unidad_factor_dividendo"];
                                rUPR.calidad = 14043;
                                dtaUPR.AddUPRRow(rUPR);
                                id += 1;

                                rComp = dtaComp.NewCOMPUESTORow();
                                rComp.id = id;
                                rComp.id_dataset = (int)r["id_tipo_energia"];
                                rComp.id_compuesto = IDAGUAA;
                                rComp.cantidad = (double)r["agua_azul"];
                                rComp.idu_cantidad = (short)(int)r["idu_agua_azul"];
                                dtaComp.AddCOMPUESTORow(rComp);

                                rUPR = dtaUPR.NewUPRRow();
                                rUPR.id = id;
                                rUPR.id_dataset = (int)r["id_tipo_energia"];
                                rUPR.id_elemento = IDAGUAA;
                                rUPR.id_tipo = 0;
                                rUPR.cantidad = (double)r["agua_azul"];
                                rUPR.idu_cantidad = (short)(int)r["idu_agua_azul"];
                                rUPR.calidad = 14043;
                                dtaUPR.AddUPRRow(rUPR);
                                id += 1;

                                rComp = dtaComp.NewCOMPUESTORow();
                                rComp.id = id;
                                rComp.id_dataset = (int)r["id_tipo_energia"];
                                rComp.id_compuesto = IDAGUAG;
                                rComp.cantidad = (double)r["agua_gris"];
                                rComp.idu_cantidad = (short)(int)r["idu_agua_gris"];
                                dtaComp.AddCOMPUESTORow(rComp);

                                rUPR = dtaUPR.NewUPRRow();
                                rUPR.id = id;
                                rUPR.id_dataset = (int)r["id_tipo_energia"];
                                rUPR.id_elemento = IDAGUAG;
                                rUPR.id_tipo = 0;
                                rUPR.cantidad = (double)r["agua_gris"];
                                rUPR.idu_cantidad = (short)(int)r["idu_agua_gris"];
                                rUPR.calidad = 14043;
                                dtaUPR.AddUPRRow(rUPR);
                                id += 1;
                            }
                        }
                    }

                    // Reached at the end of every Fase3_2 run, because the enclosing block is
                    // unconditional. Fase3_3 drops columns, so it must wait until every value
                    // above has been copied into the companion tables.
                    Fase3_3(origen, wnd);
                }
            }
        }

        /// <summary>
        /// Fase 3.3: Renombra columnas simples en la base de datos antigua
        /// </summary>
        /// <param name="origen">DataSet a procesar</param>
        /// <param name="wnd">Ventana de progreso</param>
        private static void Fase3_3(DataSet origen, IMensajes wnd)
        {
            // Turns v2 columns into v3 ones. Keys become id, unit divisors become idu_para, new
            // columns are added, and every row gets dqr 3 and tipo 15. Columns already moved into
            // companion rows are dropped. TIPOENERGIA, CAMBIOUSOTERRENO and TIPOTRANSPORTE become
            // ENERGIA, USOTERRENO and VEHICULO, matching the companion prefixes made in Fase3.
            wnd.SetTexto(CTraductor.st09);
            wnd.SetStatus();

            if (origen.Tables.IndexOf("SERVICIO") != -1)
            {
                // Caption is set through the new name right after each rename, so caption and name
                // match. The same pair of lines repeats for every renamed column below.
                origen.Tables["SERVICIO"].Columns["factor_emision_divisor"].ColumnName = "idu_para";
                origen.Tables["SERVICIO"].Columns["idu_para"].Caption = "idu_para";
                // Added columns start as DBNull. idu_duracion stays null for services, while the
                // loop below fills dqr and tipo.
                origen.Tables["SERVICIO"].Columns.Add("idu_duracion", Type.GetType("System.Int32"));
                origen.Tables["SERVICIO"].Columns.Add("dqr", Type.GetType("System.Double"));
                origen.Tables["SERVICIO"].Columns.Add("tipo", Type.GetType("System.Byte"));
                origen.Tables["SERVICIO"].Columns["id_servicio"].ColumnName = "id";
                origen.Tables["SERVICIO"].Columns["id"].Caption = "id";
                origen.Tables["SERVICIO"].Columns.Remove("residuo");
                origen.Tables["SERVICIO"].Columns.Remove("idu_agua_gris");
                origen.Tables["SERVICIO"].Columns.Remove("agua_gris");
                origen.Tables["SERVICIO"].Columns.Remove("idu_agua_azul");
                origen.Tables["SERVICIO"].Columns.Remove("agua_azul");
                origen.Tables["SERVICIO"].Columns.Remove("idu_agua_verde");
                origen.Tables["SERVICIO"].Columns.Remove("agua_verde");
                origen.Tables["SERVICIO"].Columns.Remove("coste");
                origen.Tables["SERVICIO"].Columns.Remove("factor_emision_dividendo");
                origen.Tables["SERVICIO"].Columns.Remove("factor_emision");
                origen.Tables["SERVICIO"].Columns.Remove("id_unidad_coste");
                origen.Tables["SERVICIO"].Columns.Remove("referencias");
                foreach (DataRow r in origen.Tables["SERVICIO"].Rows)
                {
                    r["dqr"] = 3;
                    r["tipo"] = (byte)15;
                }
            }

            // COMBUSTIBLE keeps density and calorific value, now nullable. It loses the GWP, flag,
            // water, cost and emission columns, whose values already sit in COMBUSTIBLE_COMPUESTO
            // and COMBUSTIBLE_UPR.
            if (origen.Tables.IndexOf("COMBUSTIBLE") != -1)
            {
                origen.Tables["COMBUSTIBLE"].Columns["factor_emision_divisor"].ColumnName = "idu_para";
                origen.Tables["COMBUSTIBLE"].Columns["idu_para"].Caption = "idu_para";
                origen.Tables["COMBUSTIBLE"].Columns["unidad_densidad_dividendo"].ColumnName = "idu_densidad_dividendo";
                origen.Tables["COMBUSTIBLE"].Columns["idu_densidad_dividendo"].Caption = "idu_densidad_dividendo";
                origen.Tables["COMBUSTIBLE"].Columns["idu_densidad_dividendo"].AllowDBNull = true;
                origen.Tables["COMBUSTIBLE"].Columns["unidad_densidad_divisor"].ColumnName = "idu_densidad_divisor";
                origen.Tables["COMBUSTIBLE"].Columns["idu_densidad_divisor"].Caption = "idu_densidad_divisor";
                origen.Tables["COMBUSTIBLE"].Columns["idu_densidad_divisor"].AllowDBNull = true;
                origen.Tables["COMBUSTIBLE"].Columns["unidad_poder_calorifico_dividendo"].ColumnName = "idu_poder_calorifico_dividendo";
                origen.Tables["COMBUSTIBLE"].Columns["idu_poder_calorifico_dividendo"].Caption = "idu_poder_calorifico_dividendo";
                origen.Tables["COMBUSTIBLE"].Columns["idu_poder_calorifico_dividendo"].AllowDBNull = true;
                origen.Tables["COMBUSTIBLE"].Columns["unidad_poder_calorifico_divisor"].ColumnName = "idu_poder_calorifico_divisor";
                origen.Tables["COMBUSTIBLE"].Columns["idu_poder_calorifico_divisor"].Caption = "idu_poder_calorifico_divisor";
                origen.Tables["COMBUSTIBLE"].Columns["idu_poder_calorifico_divisor"].AllowDBNull = true;
                origen.Tables["COMBUSTIBLE"].Columns["densidad"].AllowDBNull = true;
                origen.Tables["COMBUSTIBLE"].Columns["poder_calorifico"].AllowDBNull = true;
                origen.Tables["COMBUSTIBLE"].Columns.Remove("id_unidad_reduccion");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("reduccion_co2");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("GWP_SAR");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("GWP_500");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("GWP_20");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("GWP_100");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("pcb_policlorobifenilos");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("combustible");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("gas");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("idu_agua_gris");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("agua_gris");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("idu_agua_azul");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("agua_azul");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("idu_agua_verde");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("agua_verde");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("coste");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("factor_emision_dividendo");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("factor_emision");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("id_unidad_coste");
                origen.Tables["COMBUSTIBLE"].Columns.Remove("referencias");
                origen.Tables["COMBUSTIBLE"].Columns.Add("dqr", Type.GetType("System.Double"));
                origen.Tables["COMBUSTIBLE"].Columns.Add("tipo", Type.GetType("System.Byte"));

                // A row whose idu_para is not in this list loses density and calorific value with
                // their units. A row in the list keeps the calorific value and loses only the
                // density triple when densidad is exactly 0. The nullable columns set above allow
                // these DBNull writes.
                List<int> pesosMolec = [6, 15, 37, 16, 36, 35, 10, 42, 41, 38, 45, 13];

                foreach (DataRow r in origen.Tables["COMBUSTIBLE"].Rows)
                {
                    if (pesosMolec.IndexOf((int)r["idu_para"]) == -1)
                    {
                        r["densidad"] = System.DBNull.Value;
                        r["idu_densidad_dividendo"] = System.DBNull.Value;
                        r["idu_densidad_divisor"] = System.DBNull.Value;
                        r["poder_calorifico"] = System.DBNull.Value;
                        r["idu_poder_calorifico_dividendo"] = System.DBNull.Value;
                        r["idu_poder_calorifico_divisor"] = System.DBNull.Value;
                    }
                    else if ((double)r["densidad"] == 0)
                    {
                        r["densidad"] = System.DBNull.Value;
                        r["idu_densidad_dividendo"] = System.DBNull.Value;
                        r["idu_densidad_divisor"] = System.DBNull.Value;
                    }

                    r["tipo"] = (byte)15;
                    r["dqr"] = 3;
                }
            }

            // reduccion_co2 and id_unidad_reduccion are not removed here, because Fase4 reads them
            // and then removes them itself.
            if (origen.Tables.IndexOf("MATERIAPRIMA") != -1)
            {
                origen.Tables["MATERIAPRIMA"].Columns["id_materia_prima"].ColumnName = "id";
                origen.Tables["MATERIAPRIMA"].Columns["id"].Caption = "id";
                origen.Tables["MATERIAPRIMA"].Columns["factor_emision_divisor"].ColumnName = "idu_para";
                origen.Tables["MATERIAPRIMA"].Columns["idu_para"].Caption = "idu_para";
                origen.Tables["MATERIAPRIMA"].Columns.Remove("unidad_densidad_dividendo");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("unidad_densidad_divisor");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("unidad_poder_calorifico_dividendo");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("unidad_poder_calorifico_divisor");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("densidad");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("poder_calorifico");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("GWP_SAR");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("GWP_500");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("GWP_20");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("GWP_100");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("pcb_policlorobifenilos");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("combustible");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("gas");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("idu_agua_gris");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("agua_gris");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("idu_agua_azul");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("agua_azul");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("idu_agua_verde");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("agua_verde");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("coste");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("factor_emision_dividendo");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("factor_emision");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("id_unidad_coste");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("referencias");
                origen.Tables["MATERIAPRIMA"].Columns.Add("dqr", Type.GetType("System.Double"));
                origen.Tables["MATERIAPRIMA"].Columns.Add("tipo", Type.GetType("System.Byte"));
                foreach (DataRow r in origen.Tables["MATERIAPRIMA"].Rows)
                {
                    r["dqr"] = 3;
                    r["tipo"] = (byte)15;
                }
            }

            if (origen.Tables.IndexOf("TIPOENERGIA") != -1)
            {
                origen.Tables["TIPOENERGIA"].Columns["unidad_factor_divisor"].ColumnName = "idu_para";
                origen.Tables["TIPOENERGIA"].Columns["idu_para"].Caption = "idu_para";
                origen.Tables["TIPOENERGIA"].Columns["id_tipo_energia"].ColumnName = "id";
                origen.Tables["TIPOENERGIA"].Columns["id"].Caption = "id";
                origen.Tables["TIPOENERGIA"].Columns.Add("descripcion", Type.GetType("System.String"));
                origen.Tables["TIPOENERGIA"].Columns.Add("categoria", Type.GetType("System.String"));
                origen.Tables["TIPOENERGIA"].Columns.Add("dqr", Type.GetType("System.Double"));
                origen.Tables["TIPOENERGIA"].Columns.Add("tipo", Type.GetType("System.Byte"));
                // The table is renamed after its new columns are added, and every following line
                // reaches it as ENERGIA.
                origen.Tables["TIPOENERGIA"].TableName = "ENERGIA";
                origen.Tables["ENERGIA"].Columns.Remove("unidad_coste_periodo");
                origen.Tables["ENERGIA"].Columns.Remove("unidad_coste_consumo");
                origen.Tables["ENERGIA"].Columns.Remove("turbina");
                origen.Tables["ENERGIA"].Columns.Remove("ebullicion");
                origen.Tables["ENERGIA"].Columns.Remove("biogenica");
                origen.Tables["ENERGIA"].Columns.Remove("renovable");
                origen.Tables["ENERGIA"].Columns.Remove("final");
                origen.Tables["ENERGIA"].Columns.Remove("primaria");
                origen.Tables["ENERGIA"].Columns.Remove("idu_agua_gris");
                origen.Tables["ENERGIA"].Columns.Remove("agua_gris");
                origen.Tables["ENERGIA"].Columns.Remove("idu_agua_azul");
                origen.Tables["ENERGIA"].Columns.Remove("agua_azul");
                origen.Tables["ENERGIA"].Columns.Remove("coste_consumo");
                origen.Tables["ENERGIA"].Columns.Remove("unidad_factor_dividendo");
                origen.Tables["ENERGIA"].Columns.Remove("factor_emision");
                origen.Tables["ENERGIA"].Columns.Remove("coste_periodo");
                origen.Tables["ENERGIA"].Columns.Remove("referencias");
                foreach (DataRow r in origen.Tables["ENERGIA"].Rows)
                {
                    // The new text columns hold empty strings rather than null.
                    r["categoria"] = "";
                    r["descripcion"] = "";
                    r["dqr"] = 3;
                    r["tipo"] = (byte)15;
                }
            }

            if (origen.Tables.IndexOf("RESIDUO") != -1)
            {
                origen.Tables["RESIDUO"].Columns["factor_emision_divisor"].ColumnName = "idu_para";
                origen.Tables["RESIDUO"].Columns["idu_para"].Caption = "idu_para";
                origen.Tables["RESIDUO"].Columns.Add("idu_duracion", Type.GetType("System.Int32"));
                origen.Tables["RESIDUO"].Columns.Add("dqr", Type.GetType("System.Double"));
                origen.Tables["RESIDUO"].Columns.Add("tipo", Type.GetType("System.Byte"));
                origen.Tables["RESIDUO"].Columns.Remove("residuo");
                origen.Tables["RESIDUO"].Columns.Remove("idu_agua_gris");
                origen.Tables["RESIDUO"].Columns.Remove("agua_gris");
                origen.Tables["RESIDUO"].Columns.Remove("idu_agua_azul");
                origen.Tables["RESIDUO"].Columns.Remove("agua_azul");
                origen.Tables["RESIDUO"].Columns.Remove("idu_agua_verde");
                origen.Tables["RESIDUO"].Columns.Remove("agua_verde");
                origen.Tables["RESIDUO"].Columns.Remove("coste");
                origen.Tables["RESIDUO"].Columns.Remove("factor_emision_dividendo");
                origen.Tables["RESIDUO"].Columns.Remove("factor_emision");
                origen.Tables["RESIDUO"].Columns.Remove("id_unidad_coste");
                origen.Tables["RESIDUO"].Columns.Remove("referencias");
                foreach (DataRow r in origen.Tables["RESIDUO"].Rows)
                {
                    r["dqr"] = 3;
                    r["tipo"] = (byte)15;
                }
            }

            // Land-use changes get fixed units idu_duracion 11 and idu_para 14, plus empty texts.
            // GHG_emisiones can be dropped because Fase3_2 already stored it in the USOTERRENO
            // companion rows.
            if (origen.Tables.IndexOf("CAMBIOUSOTERRENO") != -1)
            {
                origen.Tables["CAMBIOUSOTERRENO"].Columns.Add("categoria", Type.GetType("System.String"));
                origen.Tables["CAMBIOUSOTERRENO"].Columns.Add("idu_para", Type.GetType("System.Int32"));
                origen.Tables["CAMBIOUSOTERRENO"].Columns.Add("descripcion", Type.GetType("System.String"));
                origen.Tables["CAMBIOUSOTERRENO"].Columns.Add("fuente", Type.GetType("System.String"));
                origen.Tables["CAMBIOUSOTERRENO"].Columns.Add("idu_duracion", Type.GetType("System.Int32"));
                origen.Tables["CAMBIOUSOTERRENO"].Columns.Add("dqr", Type.GetType("System.Double"));
                origen.Tables["CAMBIOUSOTERRENO"].Columns.Add("tipo", Type.GetType("System.Byte"));
                origen.Tables["CAMBIOUSOTERRENO"].Columns["id_landusechange"].ColumnName = "id";
                origen.Tables["CAMBIOUSOTERRENO"].Columns["id"].Caption = "id";
                origen.Tables["CAMBIOUSOTERRENO"].Columns.Remove("GHG_emisiones");
                origen.Tables["CAMBIOUSOTERRENO"].TableName = "USOTERRENO";
                origen.Tables["USOTERRENO"].Columns.Remove("id_pais");
                origen.Tables["USOTERRENO"].Columns.Remove("uso_actual");
                origen.Tables["USOTERRENO"].Columns.Remove("uso_anterior");
                origen.Tables["USOTERRENO"].Columns.Remove("referencias");
                foreach (DataRow r in origen.Tables["USOTERRENO"].Rows)
                {
                    r["idu_duracion"] = 11;
                    r["idu_para"] = 14;
                    r["descripcion"] = "";
                    r["fuente"] = "";
                    r["categoria"] = "";
                    r["dqr"] = 3;
                    r["tipo"] = (byte)15;
                }
            }

            // VEHICULO keeps idu_consumo and id_combustible. Factor, capacity and cost columns are
            // dropped, since Fase3_2 moved the factor into companion rows.
            if (origen.Tables.IndexOf("TIPOTRANSPORTE") != -1)
            {
                origen.Tables["TIPOTRANSPORTE"].Columns["id_unidad_factor_divisor"].ColumnName = "idu_para";
                origen.Tables["TIPOTRANSPORTE"].Columns["idu_para"].Caption = "idu_para";
                origen.Tables["TIPOTRANSPORTE"].Columns["id_unidad_consumo_dividendo"].ColumnName = "idu_consumo";
                origen.Tables["TIPOTRANSPORTE"].Columns["idu_consumo"].Caption = "idu_consumo";
                origen.Tables["TIPOTRANSPORTE"].Columns.Add("por_pasajero", Type.GetType("System.Boolean"));
                origen.Tables["TIPOTRANSPORTE"].Columns.Add("dqr", Type.GetType("System.Double"));
                origen.Tables["TIPOTRANSPORTE"].Columns.Add("tipo", Type.GetType("System.Byte"));
                origen.Tables["TIPOTRANSPORTE"].Columns["id_tipo_transporte"].ColumnName = "id";
                origen.Tables["TIPOTRANSPORTE"].Columns["id"].Caption = "id";
                origen.Tables["TIPOTRANSPORTE"].TableName = "VEHICULO";
                origen.Tables["VEHICULO"].Columns.Remove("id_unidad_coste_consumo");
                origen.Tables["VEHICULO"].Columns.Remove("coste_consumo");
                origen.Tables["VEHICULO"].Columns.Remove("id_unidad_coste_capacidad");
                origen.Tables["VEHICULO"].Columns.Remove("coste_capacidad");
                origen.Tables["VEHICULO"].Columns.Remove("capacidad");
                origen.Tables["VEHICULO"].Columns.Remove("id_unidad_factor_dividendo");
                origen.Tables["VEHICULO"].Columns.Remove("factor_emision");
                origen.Tables["VEHICULO"].Columns.Remove("referencias");
                foreach (DataRow r in origen.Tables["VEHICULO"].Rows)
                {
                    r["dqr"] = 3;
                    r["tipo"] = (byte)15;
                    if ((int)r["id_unidad_capacidad"] == 1)
                        r["por_pasajero"] = true;
                    else
                        r["por_pasajero"] = false;

                    // Consumo por pasajeros -> consumo por unidad de capacidad
                    if (!r.IsNull("id_combustible"))
                    {
                        // The consumption divisor may be boxed as short or as int, and a boxed
                        // value unboxes only to its own type, hence the test. Rows with no fuel
                        // keep the idu_para renamed from id_unidad_factor_divisor.
                        if (r["id_unidad_consumo_divisor"] is short)
                        {
                            r["idu_para"] = (short)r["id_unidad_consumo_divisor"];
                        }
                        else
                            r["idu_para"] = (short)(int)r["id_unidad_consumo_divisor"];
                    }
                }
                // Removed only after the loop, which reads both columns.
                origen.Tables["VEHICULO"].Columns.Remove("id_unidad_capacidad");
                origen.Tables["VEHICULO"].Columns.Remove("id_unidad_consumo_divisor");
            }

            if (origen.Tables.IndexOf("ENTORNO") != -1)
            {
                // Fase5 fills productoservicio and ubicacion. id_entorno_base is made nullable so
                // Fase5 can clear self-references.
                origen.Tables["ENTORNO"].Columns.Add("productoservicio", Type.GetType("System.String"));
                origen.Tables["ENTORNO"].Columns.Add("ubicacion", Type.GetType("System.String"));
                origen.Tables["ENTORNO"].Columns["id_entorno"].ColumnName = "id";
                origen.Tables["ENTORNO"].Columns["id"].Caption = "id";
                origen.Tables["ENTORNO"].Columns["id_entorno_origen"].ColumnName = "id_entorno_base";
                origen.Tables["ENTORNO"].Columns["id_entorno_base"].Caption = "id_entorno_base";
                origen.Tables["ENTORNO"].Columns["id_entorno_base"].AllowDBNull = true;
            }
        }

        /// <summary>
        /// Fase 4: Trata los datos de fuentes en la base de datos antigua
        /// </summary>
        /// <param name="origen">DataSet a procesar</param>
        /// <param name="wnd">Ventana de progreso</param>
        /// <param name="mapaReducciones">Mapa identificador fuente v2-v3 para reducciones</param>
        private static void Fase4(DataSet origen, IMensajes wnd, List<int[]> mapaReducciones)
        {
            // Each material with a nonzero reduccion_co2 becomes an extra ALMACEN row with an
            // ALMACEN_COMPUESTO row for the reduction amount. The pair [material id, ALMACEN id]
            // goes to mapaReducciones. MATERIAPRIMA exists here even when the source had none,
            // because Fase3_2 creates it empty.
            wnd.SetTexto(CTraductor.st10);
            wnd.SetStatus();

            if (origen.Tables.IndexOf("MATERIAPRIMA") != -1)
            {
                // Ids continue after the largest ALMACEN and ALMACEN_COMPUESTO ids, which come
                // from the Fase3_1 sinks. With three sinks the first reduction gets ALMACEN id 4
                // and COMPUESTO id 4; with no sinks, both start at 1.
                int iIdMaxSumi = 0;

                foreach (DataRow r in origen.Tables["ALMACEN"].Rows)
                {
                    if ((int)r["id"] > iIdMaxSumi)
                        iIdMaxSumi = (int)r["id"];
                }

                int iIdMaxComp = 0;
                foreach (DataRow r in origen.Tables["ALMACEN_COMPUESTO"].Rows)
                {
                    if ((int)r["id"] > iIdMaxComp)
                        iIdMaxComp = (int)r["id"];
                }

                wnd.SetTotal(origen.Tables["MATERIAPRIMA"].Rows.Count);

                foreach (DataRow r in origen.Tables["MATERIAPRIMA"].Rows)
                {
                    wnd.SetStatus();
                    if ((double)r["reduccion_co2"] != 0)
                    {
                        ((V3.DataSetFuentes.FUENTE_DURACIONDataTable)origen.Tables["ALMACEN"]).AddFUENTE_DURACIONRow(iIdMaxSumi + 1, 15, "Almacenes CO2",
                            (string)r["nombre"], (string)r["descripcion"], (string)r["fuente"], (short)(int)r["idu_para"], 11, 3);

                        ((V3.DataSetFuentes.COMPUESTODataTable)origen.Tables["ALMACEN_COMPUESTO"]).AddCOMPUESTORow(iIdMaxComp + 1, iIdMaxSumi + 1,
                            IDCO2, (double)r["reduccion_co2"], (short)r["id_unidad_reduccion"]);

                        // r["id"] is the MATERIAPRIMA key as renamed by Fase3_3, and Fase7 has not
                        // yet renumbered it.
                        mapaReducciones.Add([(int)r["id"], iIdMaxSumi + 1]);

                        iIdMaxSumi += 1;
                        iIdMaxComp += 1;
                    }
                }
                // Dropped here rather than in Fase3_3, because the loop above reads them.
                origen.Tables["MATERIAPRIMA"].Columns.Remove("id_unidad_reduccion");
                origen.Tables["MATERIAPRIMA"].Columns.Remove("reduccion_co2");
            }
        }

        /// <summary>
        /// Fase 5: Procesa las ubicacion, productos y procesos de dataset en la base antigua
        /// </summary>
        /// <param name="origen">DataSet a procesar</param>
        /// <param name="wnd">Ventana de progreso</param>
        private static void Fase5(DataSet origen, IMensajes wnd)
        {
            // Each ENTORNO blob is read only to get the location, product and service ids from its
            // first ENTORNO row. These are turned into names from origen's UBICACION and
            // PROCESOSERVICIO tables and stored in ubicacion and productoservicio; datos is not
            // rewritten. Afterwards UBICACION and PRODUCTOSERVICIO are dropped and
            // self-referencing base ids are cleared.
            wnd.SetTexto(CTraductor.st11);
            wnd.SetStatus();

            wnd.SetStatus();

            if (origen.Tables.IndexOf("ENTORNO") == -1) return;
            // When a lookup table is missing, an empty placeholder makes the searches below find
            // nothing, so the text stays empty. Placeholders are disposed after the loop, while
            // tables belonging to origen are not.
            DataTable dtaUBI = new();
            if (origen.Tables.IndexOf("UBICACION") != -1)
            {
                dtaUBI.Dispose();
                dtaUBI = origen.Tables["UBICACION"];
            }

            DataTable dtaPRSE = new();
            if (origen.Tables.IndexOf("PROCESOSERVICIO") != -1)
            {
                dtaPRSE.Dispose();
                dtaPRSE = origen.Tables["PROCESOSERVICIO"];
            }

            wnd.SetTotal(origen.Tables["ENTORNO"].Rows.Count);

            foreach (DataRow r in origen.Tables["ENTORNO"].Rows)
            {
                wnd.SetStatus();
                V2.DataSetAire ds = new();
                MemoryStream stream = new();
                BinaryWriter writer = new(stream);
                try
                {
                    writer.Write((byte[])r["datos"]);
                    writer.Flush();
                    stream.Seek(0, SeekOrigin.Begin);
                    bool esV3 = false;
                    ConversionesDatosV2.CDeteccion.ConvertirEntorno(ref stream, ref esV3);

                    ds.ReadXml(stream);
                }
                catch
                {
                    ds.Dispose();
                    throw;
                }
                finally
                {
                    writer.Close();
                    stream.Close();
                }

                // Only row 0 is read. A blob with an empty ENTORNO table makes Rows[0] throw,
                // which ends the run through HProcesar's catch.
                int iIdUbi = (int)ds.ENTORNO.Rows[0]["id_ubicacion"];
                int iIdProd = (int)ds.ENTORNO.Rows[0]["id_producto"];
                int iIdServ = (int)ds.ENTORNO.Rows[0]["id_servicio"];

                string strUbicacion = "";
                string strProdServ = "";

                // Service and product ids are both searched in PROCESOSERVICIO's id_producto
                // column, and ids of 1 or less are skipped. A location id only needs to be above
                // 0. Service A and product B give "A // B", while an unmatched service leaves just
                // "B".
                if (iIdServ > 1)
                {
                    foreach (DataRow rPRSE in dtaPRSE.Rows)
                    {
                        if ((int)rPRSE["id_producto"] == iIdServ)
                        {
                            strProdServ += (string)rPRSE["nombre"];
                            break;
                        }
                    }
                }
                if (iIdProd > 1)
                {
                    foreach (DataRow rPRSE in dtaPRSE.Rows)
                    {
                        if ((int)rPRSE["id_producto"] == iIdProd)
                        {
                            if (strProdServ.Length != 0) strProdServ += " // ";
                            strProdServ += (string)rPRSE["nombre"];
                            break;
                        }
                    }
                }
                if (iIdUbi > 0)
                {
                    foreach (DataRow rUBI in dtaUBI.Rows)
                    {
                        if ((int)rUBI["id_ubicacion"] == iIdUbi)
                        {
                            strUbicacion = (string)rUBI["nombre"];
                            break;
                        }
                    }
                }
                // Cut to 255 characters, the same limit used for gas categories in Fase3_2.
                if (strProdServ.Length > 255)
                    strProdServ = strProdServ[..255];
                r["ubicacion"] = strUbicacion;
                r["productoservicio"] = strProdServ;
            }

            if (origen.Tables.IndexOf("UBICACION") == -1) dtaUBI.Dispose();
            if (origen.Tables.IndexOf("PROCESOSERVICIO") == -1) dtaPRSE.Dispose();

            // Removed once their names have been copied into ENTORNO; PROCESOSERVICIO stays in
            // origen.
            if (origen.Tables.IndexOf("PRODUCTOSERVICIO") != -1) origen.Tables.Remove("PRODUCTOSERVICIO");
            if (origen.Tables.IndexOf("UBICACION") != -1) origen.Tables.Remove("UBICACION");

            // An environment whose base id equals its own id gets DBNull, which the nullable
            // column from Fase3_3 permits.
            foreach (DataRow r in origen.Tables["ENTORNO"].Rows)
            {
                if ((int)r["id_entorno_base"] == (int)r["id"])
                    r["id_entorno_base"] = System.DBNull.Value;
            }
        }

        /// <summary>
        /// Fase 6: Procesa las fuentes del entorno
        /// </summary>
        /// <param name="origen">DataSet a procesar</param>
        /// <param name="wnd">Ventana de progreso</param>
        /// <param name="mapaSumideros">Mapa identificador servicio v2-v3 para sumideros</param>
        /// <param name="mapaReducciones">Mapa identificador fuente v2-v3 para reducciones</param>
        private static bool Fase6(DataSet origen, IMensajes wnd, List<int[]> mapaSumideros, List<int[]> mapaReducciones, List<int[]> mapaBiogenicas)
        {
            // Rewrites every ENTORNO blob into v3. Each blob is loaded as V2.DataSetAire, its
            // biogenic emissions are pointed at their COMBUSTIBLE copies, and its quantity units
            // are aligned with the converted sources' idu_para. CDataset.Procesar then fills a
            // ConversionesDatosV3.AireV3222.DataSetAire, whose XML replaces datos. A rejected
            // environment returns false; earlier ones stay rewritten and later ones stay
            // untouched.
            wnd.SetTexto(CTraductor.st14);
            wnd.SetStatus();

            if (origen.Tables.IndexOf("ENTORNO") == -1) return true;
            wnd.SetTotal(origen.Tables["ENTORNO"].Rows.Count);

            foreach (DataRow r in origen.Tables["ENTORNO"].Rows)
            {
                wnd.SetStatus();
                V2.DataSetAire ds = new();
                MemoryStream stream = new();
                BinaryWriter writer = new(stream);
                try
                {
                    writer.Write((byte[])r["datos"]);
                    writer.Flush();
                    stream.Seek(0, SeekOrigin.Begin);
                    bool esV3 = false;
                    ConversionesDatosV2.CDeteccion.ConvertirEntorno(ref stream, ref esV3);

                    ds.ReadXml(stream);
                }
                catch
                {
                    ds.Dispose();
                    throw;
                }
                finally
                {
                    writer.Close();
                    stream.Close();
                }

                // A missing TIPOELIMINACION is replaced by an empty typed table, so Procesar
                // always receives one.
                DataTable dtaTipoElim = new V2.DataSetFuentes.TIPOELIMINACIONDataTable();
                if (origen.Tables.IndexOf("TIPOELIMINACION") != -1)
                {
                    dtaTipoElim.Dispose();
                    dtaTipoElim = origen.Tables["TIPOELIMINACION"];
                }

                foreach (V2.DataSetAire.EMISIONRow rEmi in ds.EMISION.Rows)
                {
                    // mapaBiogenicas here holds the [original id, copy id] pairs from Fase3_2.
                    // Every copy id is above every original id, so an emission remapped by one
                    // pair cannot match the original of a later pair.
                    foreach (int[] map in mapaBiogenicas)
                    {
                        if (rEmi.id_materia_prima == map[0])
                            rEmi.id_materia_prima = map[1];
                    }
                }

                if (origen.Tables.IndexOf("MATERIAPRIMA") != -1)
                {
                    foreach (V2.DataSetAire.COMPONENTEMATERIARow rCom in ds.COMPONENTEMATERIA.Rows)
                    {
                        foreach (DataRow c in origen.Tables["MATERIAPRIMA"].Rows)
                        {
                            if ((int)c["id"] == rCom.id_materia_prima)
                            {
                                // A material with idu_para -3 forces the component to -3.
                                // Otherwise the component takes the material's idu_para when
                                // CUnidades gives the two units different SI names, and keeps its
                                // own unit when the names match.
                                if ((short)(int)c["idu_para"] == -3) // masicos
                                {
                                    rCom.idu_cantidad = -3;
                                    break;
                                }
                                else if (CUnidades.GetNombreUnidadSI(rCom.idu_cantidad) != CUnidades.GetNombreUnidadSI((short)(int)c["idu_para"]))
                                {
                                    rCom.idu_cantidad = (short)(int)c["idu_para"];
                                    break;
                                }
                            }
                        }
                    }
                }

                if (origen.Tables.IndexOf("RESIDUO") != -1)
                {
                    foreach (V2.DataSetAire.SERVICIORow rEmi in ds.SERVICIO.Rows)
                    {
                        // Service rows typed residuo are matched against RESIDUO, and all others
                        // against SERVICIO in the next block, using the same unit rule as
                        // components.
                        if (rEmi.tipo == "residuo")
                        {
                            foreach (DataRow c in origen.Tables["RESIDUO"].Rows)
                            {
                                if ((int)c["id"] != rEmi.id_servicio)
                                    continue;

                                if ((short)(int)c["idu_para"] == -3) // masicos
                                {
                                    rEmi.idu_cantidad = -3;
                                    break;
                                }
                                else if (CUnidades.GetNombreUnidadSI(rEmi.idu_cantidad) != CUnidades.GetNombreUnidadSI((short)(int)c["idu_para"]))
                                {
                                    rEmi.idu_cantidad = (short)(int)c["idu_para"];
                                    break;
                                }
                            }
                        }
                    }
                }

                if (origen.Tables.IndexOf("SERVICIO") != -1)
                {
                    foreach (V2.DataSetAire.SERVICIORow rEmi in ds.SERVICIO.Rows)
                    {
                        if (rEmi.tipo != "residuo")
                        {
                            foreach (DataRow c in origen.Tables["SERVICIO"].Rows)
                            {
                                if ((int)c["id"] != rEmi.id_servicio)
                                    continue;

                                if ((short)(int)c["idu_para"] == -3) // masicos
                                {
                                    rEmi.idu_cantidad = -3;
                                    break;
                                }
                                else if (CUnidades.GetNombreUnidadSI(rEmi.idu_cantidad) != CUnidades.GetNombreUnidadSI((short)(int)c["idu_para"]))
                                {
                                    rEmi.idu_cantidad = (short)(int)c["idu_para"];
                                    break;
                                }
                            }
                        }
                    }
                }

                ConversionesDatosV3.AireV3222.DataSetAire ds3 = new();
                {
                    int iIdCO2 = -1;

                    // The recycling fuel from Fase3_2 is found by its exact name. -1 reaches
                    // Procesar only if no COMBUSTIBLE row has that name.
                    foreach (DataRow c in origen.Tables["COMBUSTIBLE"].Rows)
                    {
                        if ((string)c["nombre"] == "CO2 para reciclado")
                        {
                            iIdCO2 = (int)c["id"];
                            break;
                        }
                    }

                    bool correcto;
                    CDataset dataset = new();
                    // Procesar gets the loaded v2 data, the empty v3 DataSet to fill by ref, the
                    // sink and reduction maps, the elimination types and the recycling fuel id. On
                    // false both DataSets are disposed and Fase6 returns at once.
                    correcto = CDataset.Procesar(ds, ref ds3, mapaSumideros, mapaReducciones, dtaTipoElim, iIdCO2);

                    if (!correcto)
                    {
                        ds3.Dispose();
                        ds.Dispose();
                        return false;
                    }

                    // After a successful conversion, TIPOELIMINACION is taken out of origen, or
                    // else the placeholder is disposed. The next ENTORNO row then finds no such
                    // table and builds a fresh placeholder.
                    if (origen.Tables.IndexOf("TIPOELIMINACION") != -1)
                        origen.Tables.Remove("TIPOELIMINACION");
                    else
                        dtaTipoElim.Dispose();

                    // Serialised back the same way as in Fase1_1. The finally disposes both
                    // DataSets whether or not writing succeeds, and any exception still reaches
                    // HProcesar.
                    stream = new MemoryStream();
                    BinaryReader reader = new(stream);
                    try
                    {
                        ds3.WriteXml(stream);
                        stream.Flush();
                        stream.Seek(0, SeekOrigin.Begin);
                        r["datos"] = new byte[stream.Length];

                        reader.Read((byte[])r["datos"], 0, (int)stream.Length);
                    }
                    finally
                    {
                        reader.Close();
                        stream.Close();
                        ds3.Dispose();
                        ds.Dispose();
                    }
                }

            }
            // Also returned when ENTORNO has no rows.
            return true;
        }

        /// <summary>
        /// Fase 7: Renumera los datasets
        /// </summary>
        /// <param name="origen">DataSet a procesar</param>
        /// <remarks>
        /// Durante todas las fases anteriores se han ido creando datasets nuevos y es posible que se sobreescriba uno
        /// en la recombinación. Hay que renumerar todos los datasets para que no exista posiblilidad de que se repitan
        /// id's.
        /// </remarks>
        private static void Fase7(DataSet origen)
        {
            // Each key becomes -((id << 4) + 15), so id 1 becomes -31 and id 3 becomes -63. For
            // ids from 0 to 134217727 the result is negative and distinct for distinct ids, so new
            // keys collide neither with each other nor with any remaining positive id.
            foreach (string strName in (string[])["ALMACEN", "COMBUSTIBLE", "ENERGIA", "MATERIAPRIMA", "RESIDUO", "SERVICIO", "USOTERRENO", "VEHICULO"])
            {
                if (origen.Tables.IndexOf(strName) != -1)
                {
                    // Keys, VEHICULO's id_combustible and the companions' id_dataset all go
                    // through the same formula, so the links made in Fase3 and Fase4 still match.
                    // id_combustible points at COMBUSTIBLE keys, which the COMBUSTIBLE pass maps
                    // identically.
                    foreach (DataRow r in origen.Tables[strName].Rows)
                        r["id"] = -(((int)r["id"] << 4) + 15);

                    if (strName == "VEHICULO")
                    {
                        foreach (DataRow r in origen.Tables[strName].Rows)
                        {
                            // Null fuel ids, set in Fase3_2 for rows that had 0, are left as they
                            // are.
                            if (!r.IsNull("id_combustible"))
                                r["id_combustible"] = -(((int)r["id_combustible"] << 4) + 15);
                        }
                    }
                }

                // Only id_dataset changes in companion rows; their own id column keeps its
                // numbering from 1.
                if (origen.Tables.IndexOf(strName + "_COMPUESTO") != -1)
                {
                    foreach (DataRow r in origen.Tables[strName + "_COMPUESTO"].Rows)
                        r["id_dataset"] = -(((int)r["id_dataset"] << 4) + 15);
                }

                if (origen.Tables.IndexOf(strName + "_UPR") != -1)
                {
                    foreach (DataRow r in origen.Tables[strName + "_UPR"].Rows)
                        r["id_dataset"] = -(((int)r["id_dataset"] << 4) + 15);
                }
            }
        }
        #endregion

        /// <summary>
        /// Delegado del hilo que lanza el proceso
        /// </summary>
        /// <param name="wnd">VMensajes que muestra los mensajes</param>
        /// <param name="origen">DataSet a procesar</param>
        private delegate void HiloProcesar(IMensajes wnd, DataSet origen);
    }
}
