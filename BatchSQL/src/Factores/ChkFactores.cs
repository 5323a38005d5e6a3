/*
 * Checks that each per-method table DATASETS_<name> has as many rows as the dataset table, and
 * repairs the tables if any count differs. Before repairing, Iniciar loads the English window
 * texts, creates the global units and elementary flows, and checks that the counter table has
 * rows. It then repairs one dataset at a time, each in its own context and transaction. CFactores
 * adds a row with only the id to each method table that lacks one. It then recomputes impact
 * factors for those methods from the dataset's compounds and UPRs and writes them into columns
 * named after the impacts. Each failure goes through Error and returns false.
 */
using BatchSQL.BasesDatos;
using DataSetsBase.Base;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Collections.Generic;

namespace BatchSQL.Factores
{
    internal class ChkFactores
    {
        private readonly BuscarActualizacion.CBatchHelper helper;

        private ChkFactores(BuscarActualizacion.CBatchHelper helper)
        {
            this.helper = helper;
        }

        /// <summary>
        /// This is the only entry point, because the constructor is private. It returns true when
        /// the tables already match or the repair finished, and false after a logged failure.
        /// </summary>
        public static bool Comprobar(BuscarActualizacion.CBatchHelper helper)
        {
            return new ChkFactores(helper).Iniciar();
        }

        private void Error(string err)
        {
            // Error also closes the flows and units, so the return-false paths in Iniciar need no
            // cleanup of their own.
            helper.AñadirLogAsync(CTraductor.Cadena("log19") + "#&err", 1);
            helper.AñadirLogAsync("#&ex" + err);

            Globales.FlujosElementales.Cerrar();
            Globales.Unidades.Cerrar();
        }

        private bool Iniciar()
        {
            helper.AñadirLogAsync(CTraductor.Cadena("log19"));

            try
            {
                using DBContextCifrado dbContext = new();
                // This is the reference count: each method table should hold one row per dataset.
                int total_sets = dbContext.Datasets.AsNoTracking().Count();

                bool arreglar = false;
                // Walks every slot of TABLAS_METODOS by its Metodos ordinal, including the
                // repeated CML at 5, and stops at the first mismatch. For example, with 500
                // datasets and 498 rows in DATASETS_EF31, arreglar is set and the loop breaks.
                for (GEnums.Metodos m = 0; (int)m < CFactores.TABLAS_METODOS.Length; m++)
                {
                    // The table name is spliced in from the fixed array. COUNT returns a single
                    // row, so element 0 is the count.
                    int count_method = dbContext.Database.SqlQueryRaw<int>(
                        $"SELECT COUNT(*) AS c FROM DATASETS_{CFactores.TABLAS_METODOS[(byte)m]}").ToArray()[0];

                    if (count_method != total_sets)
                    {
                        arreglar = true;
                        break;
                    }
                }

                // When all counts match, the check ends here, before any globals are created, so
                // nothing needs closing.
                if (!arreglar)
                {
                    helper.AñadirLogAsync(CTraductor.Cadena("log19") + "PASS #&ok", 1);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Error("[1] " + ex.Message);
                // The [n] and [FT n] prefixes name the failing stage: 1 is the count check, 2 is
                // flow loading, 3 is an empty counter table, 4 is the counter query and 5 is the
                // repair loop.
                helper.VerMensajeSync("[FT 1] " + ex.Message);
                return false;
            }

            // Sobreescritura de textos solo si es arreglo
            // ********************************************
            // Local function: the window types are loaded only when a repair runs.
            static void Textos()
            {
            var dicts = new System.Windows.Application()
            {
                Resources =
                {
                    MergedDictionaries =
                    {
                        new System.Windows.ResourceDictionary()
                    }
                }
            }.Resources.MergedDictionaries;

            dicts.Add(new System.Windows.ResourceDictionary
            {
                Source = new System.Uri("pack://application:,,,/Traductor;component/DicVentanas.en.xaml")
            });
            }
            Textos();
            // ********************************************

            if (!Globales.Unidades.Crear())
            {
                // GetEnBD needs units for ConvertirSI and flows for GetFactoresCompuestos, so both
                // are created, and the flows loaded, before any dataset is touched.
                Error("Error initiating units");
                return false;
            }

            if (!Globales.FlujosElementales.Crear())
            {
                Error("Error initiating elementary flows");
                return false;
            }

            if (!Globales.FlujosElementales.Cargar())
            {
                Error("Error loading elementary flows");
                helper.VerMensajeSync("[FT 2] Error loading elementary flows");
                return false;
            }

            try
            {
                using DBContextCifrado dbContext = new();
                // An empty counter table aborts the run before any row is inserted.
                if (!dbContext.Contadoress.Any())
                {
                    Error("Error, empty database?");
                    helper.VerMensajeSync("[FT 3] Error, empty database?");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Error("[4] " + ex.Message);
                helper.VerMensajeSync("[FT 4] " + ex.Message);
                return false;
            }


            try
            {
                List<uint> listaIds;
                using (DBContextCifrado dbContext = new())
                {
                    // The ids are read once and that context is closed, so each repair below opens
                    // a short context of its own.
                    listaIds = [.. dbContext.Datasets.AsNoTracking().Select(x => x.Id)];
                }

                int i = 0;

                // The progress first receives the negated total, then 0. Inside the loop it
                // receives i before the increment, while the log shows i after it. For 3 ids, the
                // progress sees 0, 0, 1, 2 and the log shows 1 / 3, 2 / 3 and 3 / 3.
                helper.EstadoAsync(-listaIds.Count);
                helper.EstadoAsync(0);

                foreach (uint id in listaIds)
                {
                    using DBContextCifrado ctx = new();
                    // There is one transaction per dataset, so the inserts and updates for an id
                    // are committed together. If a later id throws, the loop stops, and datasets
                    // already committed keep their rows.
                    var transaction = ctx.Database.BeginTransaction();

                    // The commit happens only when Arreglar returns true; otherwise nothing is
                    // committed for this id.
                    if (CFactores.Arreglar(ctx, id))
                    {
                        transaction.Commit();
                    }

                    helper.EstadoAsync(i++);
                    helper.AñadirLogAsync(CTraductor.Cadena("log19") + $"{i} / {listaIds.Count}", 1);
                }

                helper.AñadirLogAsync(CTraductor.Cadena("log19") + $"#&verde{listaIds.Count} / {listaIds.Count} OK", 1);

            }
            catch (Exception ex)
            {
                Error("[5] " + ex.Message);
                helper.VerMensajeSync("[FT 5] " + ex.Message);
                return false;
            }

            // This is reached only after a full repair, and it releases the globals that the
            // repair created.
            Globales.FlujosElementales.Cerrar();
            Globales.Unidades.Cerrar();
            return true;
        }

        private class CFactores
        {
            /// <summary>
            /// The index equals the GEnums.Metodos ordinal. "CML" appears at both 4 and 5: slot 5
            /// is skipped everywhere, and CML at 4 also triggers CML2001_nobase.
            /// </summary>
            internal static readonly string[] TABLAS_METODOS =
                ["ILCD", "ILCD_EN15804", "EF31", "AGUA", "CML", "CML", "RECIPE", "RECIPE_EP_S",
                "RECIPE_EP_ET", "RECIPE_EP_EA", "RECIPE_EP_EM", "RECIPE_EP_R", "RECIPE_EP",
                "IPCC2001", "IPCC2007", "IPCC2013", "IPCC2013_CF", "IPCC_ECO","IPCC2021","COSTE",
                "EF31_EN15804", "IPCC_OECC","TRACI","EPD_EN15804_ECO" ];

            /// <summary>
            /// These caches are static, so they are read from the database once and reused for
            /// every id, even in a later Comprobar call in the same process.
            /// </summary>
            private static List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto>? compuestos = null;
            private static List<DataSetsBase.Fuentes.DatasetUPR>? uprs = null;

            public static bool Arreglar(DBContextCifrado ctx, uint id)
            {
                return TablaNormal(ctx, id);
            }

            private static bool TablaNormal(DBContextCifrado ctx, uint id)
            {
                // inserts[i] records whether slot i received a new row. Slot 5 stays false because
                // its table is the same CML table that slot 4 handles.
                bool[] inserts = new bool[TABLAS_METODOS.Length];
                for (int i = 0; i < inserts.Length; i++)
                {
                    inserts[i] = false;
                    if (i == 5)
                        continue;

                    // The row is inserted with only its id, so its factor columns are not set
                    // until Actualizar writes them.
                    if (!ArreglarTabla(ctx, "DATASETS_" + TABLAS_METODOS[i], id, ref inserts, i))
                        return false;
                }

                // Comprobación de metodos
                List<GEnums.Metodos> metodos = [];
                // Only methods whose row was just created are recomputed. A dataset that already
                // had every row skips Actualizar entirely.
                for (int i = 0; i < inserts.Length; i++)
                {
                    if (i == 5)
                        continue;

                    if (inserts[i])
                    {
                        metodos.Add((GEnums.Metodos)i);
                        if (i == 4)
                        {
                            metodos.Add(GEnums.Metodos.CML2001_nobase);
                        }
                    }
                }

                if (metodos.Count != 0 && !Actualizar(ctx, id, metodos))
                    return false;

                return true;
            }

            private static bool ArreglarTabla(DBContextCifrado ctx, string tabla, uint id, ref bool[] inserts, int idxInserts)
            {
                // The doubled braces leave a literal {0} after interpolation, so the table name is
                // spliced into the SQL while the id is passed as a parameter. Any() asks only
                // whether a matching row exists.
                if (!ctx.Database.SqlQueryRaw<long>($"SELECT id FROM {tabla} WHERE id = {{0}} LIMIT 1", id).Any())
                {
                    ctx.Database.ExecuteSqlRaw($"INSERT INTO {tabla} (id) VALUES ({{0}})", id);
                    inserts[idxInserts] = true;
                }

                return true;
            }

            private static bool Actualizar(DBContextCifrado ctx, uint id, List<GEnums.Metodos> metodos)
            {
                Dictionary<GEnums.Metodos, List<Globales.CDSFactor>> factores = [];

                // All requested methods are computed first, then written one factor at a time.
                GetEnBD(ctx, ref factores, id, metodos);

                foreach (var pair in factores)
                {
                    foreach (Globales.CDSFactor factor_FCL in pair.Value)
                    {
                        // The column is the impact's enum name, so each impact that GetEnBD
                        // computes must exist as a column in that method's table, or the SQL error
                        // ends the run through the catch in Iniciar.
                        if (!Actualizar1(ctx, pair.Key, id, factor_FCL.Impacto.ToString(), factor_FCL.Valor))
                            return false;
                    }
                }

                return true;
            }

            private static void GetEnBD(DBContextCifrado ctx,
                        ref Dictionary<GEnums.Metodos, List<Globales.CDSFactor>> factores,
                                uint id, List<GEnums.Metodos> metodos)
            {
                // The first call loads every compound and UPR in the database. Later ids filter
                // these cached lists in memory instead of querying again.
                if (compuestos == null || uprs == null)
                {
                    compuestos = [.. ctx.DatasetsCompuestos.AsNoTracking()];
                    uprs = [.. ctx.DatasetsUPRs.AsNoTracking()];
                }

                // These are the rows of this dataset: compounds by IdDataset and UPRs by IdPadre.
                // The quantity lists are built from the same materialized lists, so position n of
                // sn_subcs or sn_upr matches row n in the loops below.
                List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto> filtro_id_compuestos =
                    [.. compuestos.AsParallel().Where(x => x.IdDataset == id)];
                List<DataSetsBase.Fuentes.DatasetUPR> filtro_id_uprs =
                    [.. uprs.AsParallel().Where(x => x.IdPadre == id)];

                List<double> sn_subcs = [];
                foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto c in filtro_id_compuestos)
                {
                    // The quantity is converted through its unit id, and the result multiplies
                    // each of the compound's factors below.
                    sn_subcs.Add(Globales.Unidades.GCUnidades.ConvertirSI(c.IduCantidad, c.Cantidad));
                }
                
                List<double> sn_upr = [];
                foreach (DataSetsBase.Fuentes.DatasetUPR u in filtro_id_uprs)
                {
                    sn_upr.Add(Globales.Unidades.GCUnidades.ConvertirSI(u.IduCantidad, u.Cantidad));
                }

                // For indicator datasets, every stored factor is negated at the end. First throws
                // if the id has no dataset row, and the catch in Iniciar reports it as stage 5.
                bool isIndic = ctx.Datasets.AsNoTracking().First(x => x.Id == id).Seccion == GEnums.TipoSeccion.indicador;

                // Calcular los factores guardados en BD
                foreach (GEnums.Metodos metodo in metodos)
                {
                    // These arrays are indexed by the TipoImpacto ordinal, so every impact value
                    // must be below 130. hay_impacto tells a computed zero apart from an impact
                    // that never appeared.
                    decimal[] result_impacto = new decimal[130];
                    bool[] hay_impacto = new bool[130];

                    // Compuestos
                    Dictionary<uint, List<Globales.CDSFactor>> fsCompuestos = [];

                    // There is one key per distinct compound, so a compound used by several rows
                    // has its factors fetched once.
                    foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto subc in filtro_id_compuestos)
                    {
                        if (!fsCompuestos.ContainsKey(subc.IdCompuesto))
                        {
                            fsCompuestos.Add(subc.IdCompuesto, []);
                        }
                    }

                    Globales.FlujosElementales.GCFactores.GetFactoresCompuestos(ref fsCompuestos, metodo);

                    int idx_kgs = 0;
                    foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto subc in filtro_id_compuestos)
                    {
                        List<Globales.CDSFactor> factores_subs = [.. fsCompuestos[subc.IdCompuesto]];

                        // idx_kgs advances once per compound row, in the same order that sn_subcs
                        // was filled.
                        double kgs = sn_subcs[idx_kgs++];

                        // A negative quantity under these IPCC methods replaces the biogenic
                        // factor with a copy of the GWP value. The list being changed is a copy of
                        // the shared dictionary entry, so other rows of the same compound keep the
                        // original factors. The break after Remove and after Add is needed, because changing
                        // a list while a foreach runs over it throws.
                        if (subc.Cantidad < 0 &&
                           (metodo == GEnums.Metodos.IPCC2001 ||
                           metodo == GEnums.Metodos.IPCC2007 ||
                           metodo == GEnums.Metodos.IPCC2013 ||
                           metodo == GEnums.Metodos.IPCC2013_cf ||
                           metodo == GEnums.Metodos.IPCC2021))
                        {
                            foreach (Globales.CDSFactor f in factores_subs)
                            {
                                if (f.Impacto == GEnums.TipoImpacto.clima_bio)
                                {
                                    factores_subs.Remove(f);
                                    break;
                                }
                            }

                            foreach (Globales.CDSFactor f in factores_subs)
                            {
                                if (f.Impacto == GEnums.TipoImpacto.clima)
                                {
                                    factores_subs.Add(new(GEnums.TipoImpacto.clima_bio, f.Valor, f.IdUnidad));
                                    break;
                                }
                            }
                        }

                        foreach (Globales.CDSFactor factor_subc in factores_subs)
                        {
                            // Example: two rows of one compound, at 2 and 3 SI units with a clima
                            // factor of 1.5, give result_impacto[clima] = 3 + 4.5 = 7.5. The
                            // double product is cast to decimal, which throws OverflowException
                            // for NaN or for values outside the decimal range.
                            result_impacto[(byte)factor_subc.Impacto] +=
                                                 (decimal)(kgs * factor_subc.Valor);
                            hay_impacto[(byte)factor_subc.Impacto] = true;
                        }
                    }

                    // Only this IPCC group splits the climate impact into direct and indirect
                    // parts. The group includes IPCC_OECC and IPCC_Ecoinvent, which the
                    // negative-quantity rule above leaves out.
                    if ((metodo == GEnums.Metodos.IPCC2001 ||
                        metodo == GEnums.Metodos.IPCC2007 ||
                        metodo == GEnums.Metodos.IPCC2013 ||
                        metodo == GEnums.Metodos.IPCC_OECC ||
                        metodo == GEnums.Metodos.IPCC2013_cf ||
                        metodo == GEnums.Metodos.IPCC_Ecoinvent ||
                        metodo == GEnums.Metodos.IPCC2021))
                    {
                        // UPRs
                        Dictionary<uint, List<Globales.CDSFactor>> fsUPRs = [];
                        foreach (DataSetsBase.Fuentes.DatasetUPR upr in filtro_id_uprs)
                        {
                            // Only elementary UPRs that have a compound id take part. The same
                            // filter decides both which keys are fetched and which rows are summed
                            // below.
                            if (upr.Tipo == GEnums.TipoFlujo.Elemental)
                            {
                                if (upr.IdCompuesto.HasValue)
                                {
                                    if (!fsUPRs.ContainsKey((uint)upr.IdCompuesto))
                                    {
                                        fsUPRs.Add((uint)upr.IdCompuesto, []);
                                    }
                                }
                            }
                        }

                        // Generar [ k -> clave de compuesto | v -> lista de factores de esa clave ]
                        Globales.FlujosElementales.GCFactores.GetFactoresCompuestos(ref fsUPRs, metodo);

                        int idx_upr = 0;
                        foreach (DataSetsBase.Fuentes.DatasetUPR upr in filtro_id_uprs)
                        {
                            // This is read before the type checks, so idx_upr advances for every
                            // UPR and stays aligned with sn_upr, even for rows that are skipped.
                            double kgs = sn_upr[idx_upr++];

                            if (upr.Tipo == GEnums.TipoFlujo.Elemental)
                            {
                                if (upr.IdCompuesto.HasValue)
                                {
                                    foreach (Globales.CDSFactor f in fsUPRs[(uint)upr.IdCompuesto])
                                    {
                                        // Only the clima factor of the UPR's compound counts here,
                                        // and it is added to clima_directas, not to clima.
                                        if (f.Impacto == GEnums.TipoImpacto.clima)
                                        {
                                            result_impacto[(int)GEnums.TipoImpacto.clima_directas] +=
                                                                        (decimal)(kgs * f.Valor);
                                            hay_impacto[(int)GEnums.TipoImpacto.clima_directas] = true;
                                        }
                                    }
                                }
                            }
                        }

                        // The indirect part is the compound total minus the direct UPR part. For
                        // example, clima 7.5 and clima_directas 2 give clima_indirectas 5.5. When
                        // the compounds produced no clima, no indirect value is written.
                        if (hay_impacto[(int)GEnums.TipoImpacto.clima])
                        {
                            result_impacto[(int)GEnums.TipoImpacto.clima_indirectas] =
                                        result_impacto[(int)GEnums.TipoImpacto.clima] -
                                              result_impacto[(int)GEnums.TipoImpacto.clima_directas];
                            hay_impacto[(int)GEnums.TipoImpacto.clima_indirectas] = true;
                        }
                    }

                    // Actualizar valor calculado en memoria
                    factores[metodo] = [];
                    // The method's list is rebuilt from the flagged impacts in TipoImpacto order.
                    // Each entry gets the unit that GetIdUnidad returns for this method and
                    // impact. For example, 7.5 is stored as -7.5 for an indicator dataset.
                    for (byte impacto = 0; impacto < hay_impacto.Length; impacto++)
                    {
                        if (hay_impacto[impacto])
                        {
                            if (isIndic)
                            {
                                factores[metodo].Add(new((GEnums.TipoImpacto)impacto, (double)-result_impacto[impacto],
                                                            Globales.FlujosElementales.GCFactores.GetIdUnidad(metodo, (GEnums.TipoImpacto)impacto)));
                            }
                            else
                            {
                                factores[metodo].Add(new((GEnums.TipoImpacto)impacto, (double)result_impacto[impacto],
                                                            Globales.FlujosElementales.GCFactores.GetIdUnidad(metodo, (GEnums.TipoImpacto)impacto)));
                            }
                        }
                    }
                }
            }

            private static bool Actualizar1(DBContextCifrado ctx, GEnums.Metodos metodo, uint id, string campo, double valor)
            {
                // The table comes from the method's ordinal and the column from the impact name;
                // both are spliced into the SQL. The value and id are passed as parameters through
                // the literal {0} and {1} left by the doubled braces.
                ctx.Database.ExecuteSqlRaw(
                    $@"UPDATE DATASETS_{TABLAS_METODOS[(int)metodo]} SET {campo} = {{0}} WHERE id = {{1}}", valor, id);
                return true;
            }
        }
    }
}
