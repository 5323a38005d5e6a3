/*
 * Computes impact results for user datasets and reads stored results back from the local online
 * user datasets. Guardar goes through every dataset id marked in OnlineCambios.CompuestosYFactores
 * and, for each method from ILCD up to MAXV, asks GCFactores for the factors of the dataset's
 * compounds. It multiplies each SI-converted quantity by its factors, sums the products per impact
 * type, adds biogenic and fossil climate values for the IPCC methods and writes the sums into
 * dsuParaGuardar. Get and GetSuelo read from the datasets returned by Base while holding a lock on
 * the instance.
 */
using DataSetsBase;
using DataSetsBase.Comunes;
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Unidades;

namespace BDFuentes.ClasesInternas.Factores
{
    /// <summary>
    /// Only Get and GetSuelo use Base and lock the instance; Guardar is static and works only on
    /// the two DatasetsUsuario it is given.
    /// </summary>
    internal class CFactores(CFuentes Base)
    {
        /// <summary>
        /// Results are written into dsuParaGuardar. dsu supplies the UPRs for ids other than idBase
        /// and the Seccion of every id, so dsu.Datasets must hold each id being saved.
        /// </summary>
        internal static void Guardar(uint idBase, DatasetsUsuario dsu, DatasetsUsuario dsuParaGuardar)
        {
            foreach (var id in dsuParaGuardar.OnlineCambios.CompuestosYFactores)
            {
                // The compounds are copied into a list because they are read again for every
                // method. AsParallel without AsOrdered does not keep source order, but the sums
                // below do not depend on order except for rounding.
                var compuestosCoger = new List<DatasetCompuesto>(dsuParaGuardar.Flujos.Compuestos.AsParallel().Where(x => x.IdDataset == id));
                List<DatasetUPR> uprsCoger;

                // For idBase the UPRs come from the set being saved; for any other id they come
                // from dsu.
                if (id == idBase)
                {
                    uprsCoger = new List<DatasetUPR>(dsuParaGuardar.Flujos.UPRs.AsParallel().Where(x => x.IdPadre == id));
                }
                else
                {
                    uprsCoger = new List<DatasetUPR>(dsu.Flujos.UPRs.AsParallel().Where(x => x.IdPadre == id));
                }

                // Each method gets a new dataset whose Id is id. The loop below fills it through
                // IImpacto.Set, so these entries must exist before that loop runs.
                dsuParaGuardar.GetMetodo(GEnums.Metodos.HuellaHídrica).Add(id, new DatasetAgua() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.Coste).Add(id, new DatasetCoste() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.ILCD).Add(id, new DatasetILCD() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.ILCD_EN15804).Add(id, new DatasetILCD_EN15804() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.EF31).Add(id, new DatasetEF31() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.EF31_EN15804).Add(id, new DatasetEF31_EN15804() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.CML2001_base).Add(id, new DatasetCML() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.IPCC2001).Add(id, new DatasetIPCC2001() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.IPCC2007).Add(id, new DatasetIPCC2007() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.IPCC2013).Add(id, new DatasetIPCC2013() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.IPCC2013_cf).Add(id, new DatasetIPCC2013cf() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.IPCC2021).Add(id, new DatasetIPCC2021() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.IPCC_Ecoinvent).Add(id, new DatasetIPCCeco() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.IPCC_OECC).Add(id, new DatasetIPCCoecc() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.ReCiPe).Add(id, new DatasetReCiPe() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint).Add(id, new DatasetReCiPe_ep() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Agua).Add(id, new DatasetReCiPe_ep_ea() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Mar).Add(id, new DatasetReCiPe_ep_em() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre).Add(id, new DatasetReCiPe_ep_et() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Recursos).Add(id, new DatasetReCiPe_ep_r() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Salud).Add(id, new DatasetReCiPe_ep_s() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.TRACI).Add(id, new DatasetTRACI() { Id = id });
                dsuParaGuardar.GetMetodo(GEnums.Metodos.EPD_EN15804_Ecoinvent).Add(id, new DatasetEPD_EN15804eco() { Id = id });

                // Methods are visited in enum order from ILCD up to MAXV. The HuellaHídrica and
                // Coste entries created above are only filled if they fall inside this range.
                for (GEnums.Metodos met = GEnums.Metodos.ILCD; met < GEnums.Metodos.MAXV; met++)
                {
                    // The arrays are indexed by (byte)TipoImpacto, so every impact type value must
                    // be below 130. hayImpactos separates a sum that is zero from an impact with
                    // no factor at all, and only flagged impacts are written.
                    double[] impactosAcumular = new double[130];
                    bool[] hayImpactos = new bool[130];
                    // These are rebuilt for each method because GetFactoresCompuestos returns
                    // factors for one method only.
                    Dictionary<uint, List<CDSFactor>> factores = [];

                    // Each distinct compound id becomes a key with an empty list. Repeated ids
                    // share one list.
                    foreach (var compuesto in compuestosCoger)
                    {
                        if (!factores.ContainsKey(compuesto.IdCompuesto))
                        {
                            factores.Add(compuesto.IdCompuesto, []);
                        }
                    }

                    // The lists are filled for the current method, and the keys added above are
                    // what make the lookup on the next lines possible.
                    GCFactores.GetFactoresCompuestos(ref factores, met);

                    foreach (var compuesto in compuestosCoger)
                    {
                        List<CDSFactor> facts = factores[compuesto.IdCompuesto];
                        // The quantity is converted to SI from its unit id before it is multiplied
                        // by factor values.
                        double valorSI = GCUnidades.ConvertirSI(compuesto.IduCantidad, compuesto.Cantidad);

                        // For a negative quantity under the IPCC methods, the
                        // clima_absorciones factor is replaced with a copy of the
                        // clima factor. The loop breaks right after Remove or Add,
                        // so the list is never enumerated after it changes.
                        if (compuesto.Cantidad < 0)
                        {
                            // If several negative compounds share an id, they share one list, so
                            // the swap runs again each time. If the list has no clima factor,
                            // clima_absorciones is removed and nothing replaces it.
                            if (met == GEnums.Metodos.IPCC2001 ||
                                met == GEnums.Metodos.IPCC2007 ||
                                met == GEnums.Metodos.IPCC2013 ||
                                met == GEnums.Metodos.IPCC2013_cf ||
                                met == GEnums.Metodos.IPCC2021)
                            {
                                foreach (var factor in facts)
                                {
                                    if (factor.Impacto == GEnums.TipoImpacto.clima_absorciones)
                                    {
                                        facts.Remove(factor);
                                        break;
                                    }
                                }

                                foreach (var factor in facts)
                                {
                                    if (factor.Impacto == GEnums.TipoImpacto.clima)
                                    {
                                        facts.Add(new CDSFactor(GEnums.TipoImpacto.clima_absorciones, factor.Valor, factor.IdUnidad));
                                        break;
                                    }
                                }
                            }
                        }

                        //Se establece el valor del impacto
                        foreach (var factor in facts)
                        {
                            // For example, a valorSI of 2.0 and a factor of 3.5 add 7.0 to that
                            // impact. Compounds with the same impact type add together.
                            impactosAcumular[(byte)factor.Impacto] += valorSI * factor.Valor;
                            hayImpactos[(byte)factor.Impacto] = true;
                        }
                    }
                    
                    //Comprobar los biogénicos
                    if (met == GEnums.Metodos.IPCC2001 ||
                        met == GEnums.Metodos.IPCC2007 ||
                        met == GEnums.Metodos.IPCC2013 ||
                        met == GEnums.Metodos.IPCC2013_cf ||
                        met == GEnums.Metodos.IPCC2021 ||
                        met == GEnums.Metodos.IPCC_Ecoinvent ||
                        met == GEnums.Metodos.IPCC_OECC)
                    {
                        // The keys are the compound ids of the elemental UPRs, and their lists are
                        // filled for the same method.
                        Dictionary<uint, List<CDSFactor>> factoresBiogenicos = [];

                        //Obtener factores del carbono biogénico
                        foreach (var upr in uprsCoger)
                        {
                            if (upr.Tipo == GEnums.TipoFlujo.Elemental)
                            {
                                // IdCompuesto.Value throws if an elemental UPR has no compound id,
                                // so elemental UPRs must carry one.
                                if (!factoresBiogenicos.ContainsKey(upr.IdCompuesto.Value))
                                {
                                    factoresBiogenicos.Add(upr.IdCompuesto.Value, []);
                                }
                            }
                        }                        

                        GCFactores.GetFactoresCompuestos(ref factoresBiogenicos, met);

                        //Obtener el carbono biogénico
                        foreach (var upr in uprsCoger)
                        {
                            if (upr.Tipo == GEnums.TipoFlujo.Elemental)
                            {
                                var fact = factoresBiogenicos[upr.IdCompuesto.Value];
                                double valorSI = GCUnidades.ConvertirSI(upr.IduCantidad, upr.Cantidad);

                                foreach (var factor in fact)
                                {
                                    // Only the clima factor of each elemental flow counts. It goes
                                    // into clima_bio, so clima_bio is flagged even when the sum is
                                    // zero.
                                    if (factor.Impacto == GEnums.TipoImpacto.clima)
                                    {
                                        impactosAcumular[(byte)GEnums.TipoImpacto.clima_bio] += valorSI * factor.Valor;
                                        hayImpactos[(byte)GEnums.TipoImpacto.clima_bio] = true;
                                    }
                                }
                            }
                        }

                        //Calcular GWP fosil
                        if (hayImpactos[(byte)GEnums.TipoImpacto.clima])
                        {
                            // For example, a clima of 10 and a clima_bio of 4 give a clima_fosil
                            // of 6. If no biogenic flow was found, clima_bio stays 0 and
                            // clima_fosil equals clima.
                            impactosAcumular[(byte)GEnums.TipoImpacto.clima_fosil] = impactosAcumular[(byte)GEnums.TipoImpacto.clima] - impactosAcumular[(byte)GEnums.TipoImpacto.clima_bio];
                            hayImpactos[(byte)GEnums.TipoImpacto.clima_fosil] = true;
                        }
                    }

                    for (byte i = 0; i < hayImpactos.Length; i++)
                    {
                        if (hayImpactos[i])
                        {
                            // Datasets in the Almacen section store the negated sum, so a total of
                            // 5.0 is stored as -5.0. Converting a double to decimal throws
                            // OverflowException when the value is out of decimal range or is NaN.
                            if (dsu.Datasets[id].Seccion == GEnums.TipoSeccion.Almacen)
                            {
                                (dsuParaGuardar.GetMetodo(met)[id] as IImpacto).Set((GEnums.TipoImpacto)i, (decimal)(-impactosAcumular[i]));
                            }
                            else
                            {
                                (dsuParaGuardar.GetMetodo(met)[id] as IImpacto).Set((GEnums.TipoImpacto)i, (decimal)impactosAcumular[i]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Devuelve los factores del id del dataset de usuario local online indicado.
        /// </summary>
        /// <param name="factores">Lista en la que se guardarán los factores.</param>
        /// <param name="idu1">Se guarda la unidad del flujo referencia.</param>
        /// <param name="idu2">Se guarda la unidad del dataset de usuario.</param>
        /// <param name="metodo">Método buscado.</param>
        /// <param name="id">Id del que se desea recoger los factores.</param>
        /// <returns>Devuelve <c>false</c> si algún argumento es inválido. En caso contrario, <c>true</c>.</returns>
        internal bool Get(ref List<CDSFactor> factores, GEnums.Metodos metodo, uint id, out short idu1, ref short? idu2)
        {
            // The lock on the instance stops Get and GetSuelo from running at the same time on
            // this object.
            lock (this)
            {
                DatasetsUsuario dsuLocalOnline;

                // Nothing is read unless the user datasets load with a result other than Error and
                // the method's collection holds id.
                if (Base.GetDatasetsUsuario(out dsuLocalOnline) != GEnums.ResultadoBDOnline.Error && dsuLocalOnline.GetMetodo(metodo).ContainsKey(id))
                {
                    List<GEnums.TipoImpacto> lista = [];

                    // The list receives the impact types that belong to the method, and each type
                    // is read once.
                    GCFactores.GetImpactos(ref lista, metodo);

                    foreach (GEnums.TipoImpacto tipo in lista)
                    {
                        decimal? valor = (dsuLocalOnline.GetMetodo(metodo)[id] as IImpacto).Get(tipo);

                        // Impact types with no stored value are skipped. The added factors are
                        // appended to the caller's list, which is not cleared first.
                        if (valor.HasValue)
                        {
                            factores.Add(new CDSFactor(tipo, (double)valor.Value, GCFactores.GetIdUnidad(metodo, tipo)));
                        }
                    }

                    // If id has no entry in Datasets, the factors already appended stay in the
                    // list, but the method returns false, idu1 is UNIDADNULA and idu2 is left
                    // unchanged.
                    if (dsuLocalOnline.Datasets.TryCogerValor(id, out Dataset ds))
                    {
                        idu1 = ds.IdUnidadPara;
                        idu2 = ds?.IdUnidadPara2;                        

                        return true;
                    }
                    
                }

                // On every failure path idu1 is UNIDADNULA and idu2 keeps the caller's value.
                idu1 = GCUnidades.UNIDADNULA;

                return false;
            }
        }

        /// <summary>
        /// Recoge la contribución del proceso del dataset de usuario local online al suelo en kg CO2 eq.
        /// </summary>
        /// <param name="factor">Devuelve la contribución del proceso al suelo en kg CO2 eq.</param>
        /// <param name="almacen">Si el factor es para cuando la unidad es kg.</param>
        /// <param name="idu1">Se guarda la unidad del flujo referencia.</param>
        /// <param name="idu2">Se guarda la unidad del dataset de usuario.</param>
        /// <param name="metodo">Método buscado.</param>
        /// <param name="id">Id del que se desea recoger los factores.</param>
        /// <returns>Devuelve <c>false</c> si algún argumento es inválido. En caso contrario, <c>true</c>.</returns>
        internal bool GetSuelo(ref double factor, bool almacen, GEnums.Metodos metodo, uint id, out short idu1, ref short? idu2)
        {
            lock (this)
            {
                if (Base.GetDatasetsUsuario(out DatasetsUsuario dsuLocalOnline) != GEnums.ResultadoBDOnline.Error)
                {
                    // The query is lazy, so the two foreach loops below each run it again. It
                    // keeps only compounds of this dataset whose ids are in CompuestosSuelo.
                    var compuestosCoger = dsuLocalOnline.Flujos.Compuestos.AsParallel().Where(x => x.IdDataset == id && GCFactores.CompuestosSuelo.Contains(x.IdCompuesto));
                    Dictionary<uint, List<CDSFactor>> factores = [];

                    foreach (DatasetCompuesto compuesto in compuestosCoger)
                    {
                        // TryAdd skips a compound id that is already a key, so repeated compounds
                        // share one list.
                        factores.TryAdd(compuesto.IdCompuesto, []);
                    }

                    // The lists are filled for the requested method, and the keys added above are
                    // what make the lookup below possible.
                    GCFactores.GetFactoresCompuestos(ref factores, metodo);

                    foreach (DatasetCompuesto compuesto in compuestosCoger)
                    {
                        double cantidadSI = GCUnidades.ConvertirSI(compuesto.IduCantidad, compuesto.Cantidad);

                        // Only the first factor in each list is used, because of the break. An
                        // empty list adds nothing.
                        foreach (CDSFactor valor in factores[compuesto.IdCompuesto])
                        {
                            // The result is added to the caller's factor and never reset, so the
                            // caller sets the starting value. With almacen the sign is flipped: a
                            // cantidadSI of 2 and a factor of 1.5 add -3.
                            factor += cantidadSI * (almacen ? -valor.Valor : valor.Valor);
                            break;
                        }
                    }

                    // If id has no entry in Datasets, factor has already been changed, yet the
                    // method returns false.
                    if (dsuLocalOnline.Datasets.TryCogerValor(id, out DataSetsBase.Fuentes.Dataset ds))
                    {
                        idu1 = ds.IdUnidadPara;
                        idu2 = ds?.IdUnidadPara2;

                        return true;
                    }
                }

                // On failure idu1 is UNIDADNULA and idu2 keeps the caller's value.
                idu1 = GCUnidades.UNIDADNULA;

                return false;
            }
        }
    }
}
