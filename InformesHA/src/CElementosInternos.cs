/*
 * Fills the report's ELEMENTOS_INTERNOS table with one row for each flow of a non-aggregated
 * life-cycle element and each selected impact category of a selected method. CargarInforme first
 * has CargarDatos fill the rows, then loads two pages. CargarDatos builds two lists once: the
 * distinct selected methods and the ids of non-aggregated elements. It passes both to four
 * loaders, which cover dataset flows, vehicle flows, ecoinvent and aggregated ecoinvent flows, and
 * elemental flows. Each loader walks the dataset's Elementos, computes impacts per method into a
 * fresh CResultado, converts or normalizes each value, and appends a row with a readable quantity
 * string and an averaged quality score.
 */
using System;
using System.Collections.Generic;
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;

using Traductor;
using GEnums;

using static Globales.FlujosElementales;
using static Globales.Fuentes;
using static Globales.Unidades;


using CicloVida;
using BaseElementos.Elementos;
using ElEcoinvent;
using BaseElementos.Flujos_elementales;

using BaseElementos.Totales;
using BaseElementos.Vehículos;
using BaseElementos.Almacenes;
using BaseElementos.Combustibles;
using BaseElementos.Consumos_energías;

namespace InformesHA
{
    /// <summary>
    /// Holds only static methods and keeps no state, so everything a load needs travels through the
    /// VisorInforme and the two lists that CargarDatos builds.
    /// </summary>
    class CElementosInternos
    {
        #region Cargar
        /// <summary>
        /// Carga el informe
        /// </summary>
        /// <param name="informe">Visor donde mostrar el informe</param>
        public static void CargarInforme(VisorInforme informe)
        {
            // The table rows are added before either page is loaded, so each page is loaded after
            // the report dataset has been filled.
            CargarDatos(informe);
            informe.CargarPagina("ElementosInternosDatos", "ElementosInternosDatos");
            informe.CargarPagina("ElementosInternosImpactos", "ElementosInternosImpactos");
        }
        /// <summary>
        /// Carga datos en los subinformes
        /// </summary>
        /// <param name="informe">Visor del informe</param>
        static void CargarDatos(VisorInforme informe)
        {
            // Collects each selected method once: impact rows with sino false are ignored, and
            // IndexOf skips repeats. For example, rows (metodo 1, sino), (metodo 1, sino) and
            // (metodo 2, not sino) give the list [1].
            List<Metodos> metodos = new List<Metodos>();
            foreach (DSListaImpactos.LISTARow impacto in informe.GetImpactos().Rows)
            {
                if (impacto.sino && metodos.IndexOf((Metodos)impacto.metodo) == -1)
                {
                    metodos.Add((Metodos)impacto.metodo);
                }
            }

            // Ids of elements whose EstaAgregado is false. Every loader keeps a flow only when its
            // IdElemento is in this list, so flows of aggregated elements get no rows, and an
            // empty list means the table gets no rows at all.
            List<int> noagregados = new List<int>();
            foreach (CElemento elemento in informe.GetCicloVida().GetElementos())
            {
                if (!elemento.EstaAgregado())
                {
                    // Cast to int so it matches the int IdElemento that the loaders search for
                    // with IndexOf.
                    noagregados.Add((int)elemento.GetDatosBase().Id);
                }
            }

            // Cargar datos
            CargarGeneral(informe, metodos, noagregados);
            // The loaders run in this fixed order, so the rows are grouped as general, vehicle,
            // ecoinvent and elemental. CargarGeneral and CargarVehiculos return early without rows
            // when user datasets can't be read, but the loaders after them still run.
            CargarVehiculos(informe, metodos, noagregados);
            CargarEcoinvent(informe, metodos, noagregados);
            CargarFlujosElementales(informe, metodos, noagregados);            

            noagregados.Clear();
            metodos.Clear();
        }
        /// <summary>
        /// Carga los datos de los originales del ACV
        /// </summary>
        /// <param name="informe">Informe</param>
        /// <param name="metodos">Métodos en los que buscar</param>
        /// <param name="noagregados">Flujos que no están agregados</param>
        static void CargarGeneral(VisorInforme informe, List<Metodos> metodos, List<int> noagregados)
        {
            // Adds rows for dataset flows of every kind except vehicles, whose rows come from
            // CargarVehiculos with a different factor text.
            CCicloVida ciclovida = informe.GetCicloVida();

            DatasetsUsuario ECOS;
            // The user datasets are needed to resolve each flow's source by IdDataset. On Error no
            // row is added by this method.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out ECOS) == ResultadoBDOnline.Error)
                return;

            foreach (DataSetsBase.ACV.Elemento elemento in ciclovida.GetDataset().Elementos)
            {
                // Elements without a dataset flow list contribute nothing here.
                if (elemento.FlujoDatasetFK == null)
                {
                    continue;
                }

                foreach (DataSetsBase.ACV.FlujoDataset flujo in elemento.FlujoDatasetFK)
                {
                    // Vehicle flows are left to CargarVehiculos, and flows whose element is
                    // aggregated are left out entirely.
                    if (flujo.Tipo == TipoSeccion.Vehiculo || noagregados.IndexOf(flujo.IdElemento) == -1)
                    {
                        continue;
                    }

                    // Adds four 3-bit fields at bits 0, 3, 6 and 12 (bits 9 to 11 are not read),
                    // so the sum is between 0 and 28. For example, Calidad = 19034 has fields 2,
                    // 3, 1 and 4, which sum to 10; the value 5 held in bits 9 to 11 is ignored.
                    uint calidad = (flujo.Calidad & 0x7) + ((flujo.Calidad >> 3) & 0x7) + ((flujo.Calidad >> 6) & 0x7) + ((flujo.Calidad >> 12) & 0x7);
                    // Dividing by 4.0 gives a fractional average between 0.0 and 7.0, so 10
                    // becomes "2.5" with one decimal in the current culture.
                    string scalidad = (calidad / 4.0).ToString("F1");

                    foreach (Metodos metodo in metodos)
                    {
                        // A new CResultado per method keeps one method's impacts from adding onto
                        // another's, because GetTotalPorSeccion accumulates into the total passed
                        // to it.
                        CResultado total = new CResultado();
                        GetTotalPorSeccion(total, ciclovida.GetDataset(), flujo, metodo);

                        foreach (DSListaImpactos.LISTARow impacto in informe.GetImpactos().Rows)
                        {
                            // Only impacts that are selected and belong to the method just
                            // computed produce a row, so each flow gets one row per selected
                            // impact.
                            if (!impacto.sino || impacto.metodo != (int)metodo)
                            {
                                continue;
                            }

                            // The result is indexed by method, then impact.
                            double valor = total.Get()[(int)impacto.metodo, (int)impacto.impacto];

                            // Converts from the indicator's own unit to SI so that both the
                            // normalization and the final unit conversion start from SI.
                            valor = GCUnidades.ConvertirSI(GCFactores.GetIdUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto), valor);
                            // The doubled braces put literal braces in the label: unit names "A"
                            // and "B" give " {AB}".
                            string unidad = $" {{{GCUnidades.GetNombreUnidad(impacto.unidad)}{GCFactores.GetNombreUnidadIndicador(metodo, (TipoImpacto)impacto.impacto)}}}";
                            // When NormalizarYPonderar returns true it has already set both valor
                            // and unidad. Only when it returns false is the SI value converted to
                            // the unit chosen in the impact row.
                            if (informe.NormalizarYPonderar((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto, ref valor, ref unidad) == false)
                            {
                                valor = GCUnidades.ConvertirSIaUnidad(impacto.unidad, valor);
                            }                            
                            
                            // A flow's source is looked up by its user dataset id first, and by
                            // its SytaLia id only when it has no user dataset id. If neither id is
                            // set, the source stays null and the source column is left empty.
                            FuenteBase fuente = null;
                            if (flujo.IdDataset != null)
                            {
                                Dataset dsg = null;
                                ECOS.Datasets.TryCogerValor((uint)flujo.IdDataset, out dsg);
                                fuente = dsg;
                            }
                            else if (flujo.IdSytaLia != null)
                            {
                                fuente = GCFuentes.SytaLia.GetDS.Datasets[flujo.IdSytaLia.Value];
                            }

                            // The factor text starts with the flow quantity and its unit and grows
                            // by " ; " pieces, for example "5 kg / km ; 10 km ; <sf256 text> 1 u ;
                            // <sf135 text> 100%".
                            string factor = $"{ciclovida.GetDataset().GetValor(flujo.Cantidad, flujo.IdtCantidad)} {GCUnidades.GetNombreUnidad(flujo.IduCantidad)}";
                            if (fuente != null)
                            {
                                // When the source has no second unit of its own, the flow's
                                // Idu2Cantidad, if set, becomes the denominator and the second
                                // quantity follows it.
                                if (fuente.IdUnidadPara2 == null)
                                {
                                    if (flujo.Idu2Cantidad != null)
                                    {
                                        factor += $" / {GCUnidades.GetNombreUnidad((short)flujo.Idu2Cantidad)}";
                                        factor += $" ; {ciclovida.GetDataset().GetValor((double)flujo.Cantidad2, flujo.IdtCantidad2)} {GCUnidades.GetNombreUnidad((short)flujo.IduCantidad2)}";
                                    }
                                }
                                // This branch and the one above can't both apply. When the source
                                // has IdUnidadPara2, that unit replaces the flow's Idu2Cantidad as
                                // the denominator, while the second quantity still comes from the
                                // flow.
                                if (fuente.IdUnidadPara2 != null)
                                {
                                    factor += $" / {GCUnidades.GetNombreUnidad((short)fuente.IdUnidadPara2)}";
                                    factor += $" ; {ciclovida.GetDataset().GetValor((double)flujo.Cantidad2, flujo.IdtCantidad2)} {GCUnidades.GetNombreUnidad((short)flujo.IduCantidad2)}";
                                }
                            }
                            // The reference-unit quantity and the allocation percentage are
                            // appended whether or not a source was found.
                            factor += $" ; {Traductor.ResC.CadenaV("sf256")} {ciclovida.GetDataset().GetValor(flujo.CantidadUA, flujo.IdtCantidadUA)} {GCUnidades.GetNombreUnidad(ciclovida.GetDataset(), flujo.IduCantidadUA)}";
                            factor += $" ; {Traductor.ResC.CadenaV("sf135")} {ciclovida.GetDataset().GetValor(flujo.Asignacion, flujo.IdtAsignacion)}%";

                            // Columns in order: element id, flow id, section type, name,
                            // description, factor text, "[method] impact {unit}" label, value with
                            // five significant digits (0.000123456 gives "0.00012346", 1234567
                            // gives "1.2346E+06"), quality, and the source name or null.
                            informe.GetDSInforme().ELEMENTOS_INTERNOS.AddELEMENTOS_INTERNOSRow(flujo.IdElemento, flujo.Id, (Byte)flujo.Tipo, flujo.Nombre, flujo.Descripcion, factor, $"[{GCFactores.GetNombreMetodo(metodo)}] {GCFactores.GetNombreImpacto((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto)}" + unidad, valor.ToString("g5"), scalidad, fuente != null ? fuente.Nombre : null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene los totales de la sección
        /// </summary>
        /// <param name="total">Total sumado</param>
        /// <param name="acv">ACV de donde sacar los datos</param>
        /// <param name="r">Sección que calcular</param>
        /// <param name="metodo">Método a calcular</param>
        static void GetTotalPorSeccion(CResultado total, DataSetsBase.DatasetACV acv, DataSetsBase.ACV.FlujoDataset r, Metodos metodo)
        {
            // Picks the calculator class for the flow's section type, and that class adds the
            // method's impacts into total. Types not listed, vehicles among them, fall to default
            // and leave total as it was created.
            switch (r.Tipo)
            {
                case TipoSeccion.Almacen:
                {
                    new CAlmacen(acv, r).CalcularImpactos(ref total, metodo);
                    break;
                }
                case TipoSeccion.Combustible:
                {
                    new CCombustible(acv, r).CalcularImpactos(ref total, metodo);
                    break;
                }
                case TipoSeccion.Energia:
                {
                    new CConsumoEnergia(acv, r).CalcularImpactos(ref total, metodo);
                    break;
                }
                // These four section types share the generic element calculator.
                case TipoSeccion.MateriaPrima:
                case TipoSeccion.Residuo:
                case TipoSeccion.UsoTerreno:
                case TipoSeccion.Servicio:
                {
                    new CElementoCalculo(acv, r).CalcularImpactos(ref total, metodo);
                    break;
                }
                default:
                    return;
            }
        }
        /// <summary>
        /// Carga los datos de los vehículos del ACV
        /// </summary>
        /// <param name="informe">Informe</param>
        /// <param name="metodos">Métodos en los que buscar</param>
        /// <param name="noagregados">Flujos que no están agregados</param>
        static void CargarVehiculos(VisorInforme informe, List<Metodos> metodos, List<int> noagregados)
        {
            // Same setup as CargarGeneral: when user datasets fail, no vehicle rows are added.
            CCicloVida ciclovida = informe.GetCicloVida();

            DatasetsUsuario ECOS;
            if (GCFuentes.Usuario.GetDatasetsUsuario(out ECOS) == ResultadoBDOnline.Error)
                return;

            foreach (DataSetsBase.ACV.Elemento elemento in ciclovida.GetDataset().Elementos)
            {
                if (elemento.FlujoDatasetFK == null)
                {
                    continue;
                }

                foreach (DataSetsBase.ACV.FlujoDataset flujo in elemento.FlujoDatasetFK)
                {
                    // The inverse of the CargarGeneral filter, so only vehicle flows of
                    // non-aggregated elements get through.
                    if (flujo.Tipo != TipoSeccion.Vehiculo || noagregados.IndexOf(flujo.IdElemento) == -1)
                    {
                        continue;
                    }

                    uint calidad = (flujo.Calidad & 0x7) + ((flujo.Calidad >> 3) & 0x7) + ((flujo.Calidad >> 6) & 0x7) + ((flujo.Calidad >> 12) & 0x7);
                    string scalidad = (calidad / 4.0).ToString("F1");

                    foreach (Metodos metodo in metodos)
                    {
                        CResultado total = new CResultado();
                        // Vehicle impacts are computed by CVehiculo directly instead of through
                        // GetTotalPorSeccion.
                        new CVehiculo(ciclovida.GetDataset(), flujo).CalcularImpactos(ref total, metodo);

                        foreach (DSListaImpactos.LISTARow impacto in informe.GetImpactos().Rows)
                        {
                            if (!impacto.sino || impacto.metodo != (int)metodo)
                            {
                                continue;
                            }

                            double valor = total.Get()[(int)impacto.metodo, (int)impacto.impacto];

                            valor = GCUnidades.ConvertirSI(GCFactores.GetIdUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto), valor);
                            string unidad = $" {{{GCUnidades.GetNombreUnidad(impacto.unidad)}{GCFactores.GetNombreUnidadIndicador(metodo, (TipoImpacto)impacto.impacto)}}}";
                            if (informe.NormalizarYPonderar((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto, ref valor, ref unidad) == false)
                            {
                                valor = GCUnidades.ConvertirSIaUnidad(impacto.unidad, valor);
                            }

                            // Defaults used when the source or fuel data is missing: empty factor
                            // and vehicle name, and allocation shown as a percentage.
                            string factor = "";
                            string nombreveh = "";
                            bool porpasajero = false;

                            // Same source lookup order as CargarGeneral. Here the source supplies
                            // the vehicle name and, for vehicle sources, the per-passenger flag.
                            FuenteBase fuente = null;
                            if (flujo.IdDataset != null)
                            {
                                Dataset dsg = null;
                                ECOS.Datasets.TryCogerValor((uint)flujo.IdDataset, out dsg);
                                fuente = dsg;
                            }
                            else if (flujo.IdSytaLia != null)
                            {
                                fuente = GCFuentes.SytaLia.GetDS.Datasets[flujo.IdSytaLia.Value];
                            }

                            if (fuente != null)
                            {
                                nombreveh = fuente.Nombre;
                                // Vehiculo_FK is read only when the source is a vehicle section,
                                // so other source kinds leave porpasajero false.
                                if (fuente.Seccion == TipoSeccion.Vehiculo)
                                {
                                    porpasajero = fuente.Vehiculo_FK.PorPasajero;
                                }
                            }
                            // When a fuel unit is set, the text opens with fuel quantity per
                            // second unit, and the flag is taken from the flow's own vehicle data
                            // instead of the source. The casts require Idu2Cantidad and
                            // PorPasajero to have values here, since casting a null Nullable
                            // throws.
                            if (flujo.VehiculoFK.IduCombustible != null)
                            {
                                factor = $"{ciclovida.GetDataset().GetValor((double)flujo.VehiculoFK.CantidadCombustible, flujo.VehiculoFK.IdtCantidadCombustible)} {GCUnidades.GetNombreUnidad(flujo.VehiculoFK.IduCombustible.Value)}";
                                factor += $" / {GCUnidades.GetNombreUnidad((short)flujo.Idu2Cantidad)}";
                                porpasajero = (bool)flujo.VehiculoFK.PorPasajero;
                                if (porpasajero)
                                {
                                    factor += " " + Traductor.ResC.Cadena("per psg.|Mt.");
                                }
                                factor += " ; ";
                            }

                            // Builds "(quantity [+ second quantity]) * trips <sf192 text>", for
                            // example "(12 km + 3 km) * 2 <sf192 text>" when Cantidad2 is set.
                            factor += $"({ciclovida.GetDataset().GetValor(flujo.Cantidad, flujo.IdtCantidad)} {GCUnidades.GetNombreUnidad(flujo.IduCantidad)}";
                            if (flujo.Cantidad2 != null)
                            {
                                factor += $" + {ciclovida.GetDataset().GetValor((double)flujo.Cantidad2, flujo.IdtCantidad2)} {GCUnidades.GetNombreUnidad((short)flujo.IduCantidad2)}";
                            }
                            factor += $") * {ciclovida.GetDataset().GetValor(flujo.VehiculoFK.Viajes, flujo.VehiculoFK.IdtViajes)} {Traductor.ResC.CadenaV("sf192")}";
                            factor += $" ; {Traductor.ResC.CadenaV("sf256")} {ciclovida.GetDataset().GetValor(flujo.CantidadUA, flujo.IdtCantidadUA)} {GCUnidades.GetNombreUnidad(ciclovida.GetDataset(), flujo.IduCantidadUA)}";
                            // Per-passenger vehicles show the allocation as a plain count after a
                            // passengers label. Others show it as a percentage.
                            if (porpasajero)
                            {
                                factor += $" ; {Traductor.ResC.Cadena("Passengers or Mt.") + ciclovida.GetDataset().GetValor(flujo.Asignacion, flujo.IdtAsignacion)}";
                            }
                            else
                            {
                                factor += $" ; {Traductor.ResC.CadenaV("sf135")} {ciclovida.GetDataset().GetValor(flujo.Asignacion, flujo.IdtAsignacion)}%";
                            }

                            // Unlike CargarGeneral, the source column gets an empty string, not
                            // null, when no source was found.
                            informe.GetDSInforme().ELEMENTOS_INTERNOS.AddELEMENTOS_INTERNOSRow(flujo.IdElemento, flujo.Id, (Byte)flujo.Tipo, flujo.Nombre, flujo.Descripcion, factor, $"[{GCFactores.GetNombreMetodo(metodo)}] {GCFactores.GetNombreImpacto((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto)}" + unidad, valor.ToString("g5"), scalidad, nombreveh);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Carga los datos de los ecoinvent del ACV
        /// </summary>
        /// <param name="informe">Informe</param>
        /// <param name="metodos">Métodos en los que buscar</param>
        /// <param name="noagregados">Flujos que no están agregados</param>
        static void CargarEcoinvent(VisorInforme informe, List<Metodos> metodos, List<int> noagregados)
        {
            // Ecoinvent flows don't need the user datasets, so this loader always runs. It walks
            // two lists per element: direct ecoinvent flows and aggregated ones.
            CCicloVida ciclovida = informe.GetCicloVida();

            foreach (DataSetsBase.ACV.Elemento elemento in ciclovida.GetDataset().Elementos)
            {
                if (elemento.FlujoEcoinventFK != null)
                {
                    foreach (DataSetsBase.ACV.FlujoEcoinvent flujo in elemento.FlujoEcoinventFK)
                    {
                        // Flows of aggregated elements are skipped, the same as in the other
                        // loaders.
                        if (noagregados.IndexOf(flujo.IdElemento) == -1)
                        {
                            continue;
                        }

                        // Same four-field average as CargarGeneral, computed directly as a double.
                        double calidad = ((flujo.Calidad & 0x7) + ((flujo.Calidad >> 3) & 0x7) + ((flujo.Calidad >> 6) & 0x7) + ((flujo.Calidad >> 12) & 0x7)) / 4.0;
                        string scalidad = calidad.ToString("F1");

                        foreach (Metodos metodo in metodos)
                        {
                            CResultado total = new CResultado();
                            // The direct ecoinvent calculator receives only the dataset and the
                            // flow.
                            new CElEcoinvent(ciclovida.GetDataset(), flujo).CalcularImpactos(ref total, metodo);

                            foreach (DSListaImpactos.LISTARow impacto in informe.GetImpactos().Rows)
                            {
                                if (!impacto.sino || impacto.metodo != (int)metodo)
                                {
                                    continue;
                                }

                                double valor = total.Get()[(int)impacto.metodo, (int)impacto.impacto];

                                valor = GCUnidades.ConvertirSI(GCFactores.GetIdUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto), valor);
                                string unidad = $" {{{GCUnidades.GetNombreUnidad(impacto.unidad)}{GCFactores.GetNombreUnidadIndicador(metodo, (TipoImpacto)impacto.impacto)}}}";
                                if (informe.NormalizarYPonderar((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto, ref valor, ref unidad) == false)
                                {
                                    valor = GCUnidades.ConvertirSIaUnidad(impacto.unidad, valor);
                                }

                                // Here the second quantity is joined with " ; " as a separate
                                // figure instead of as a " / " denominator.
                                string factor = $"{ciclovida.GetDataset().GetValor(flujo.Cantidad, flujo.IdtCantidad)} {GCUnidades.GetNombreUnidad(flujo.IduCantidad)}";
                                if (flujo.Cantidad2 != null)
                                {
                                    factor += $" ; {ciclovida.GetDataset().GetValor((double)flujo.Cantidad2, flujo.IdtCantidad2)} {GCUnidades.GetNombreUnidad((short)flujo.IduCantidad2)}";
                                }
                                factor += $" ; {Traductor.ResC.CadenaV("sf256")} {ciclovida.GetDataset().GetValor(flujo.CantidadUA, flujo.IdtCantidadUA)} {GCUnidades.GetNombreUnidad(ciclovida.GetDataset(), flujo.IduCantidadUA)}";
                                factor += $" ; {Traductor.ResC.CadenaV("sf135")} {ciclovida.GetDataset().GetValor(flujo.Asignacion, flujo.IdtAsignacion)}%";

                                // The type column is always Ecoinvent, and the source column is
                                // the name that GCFuentes.Ecoinvent returns for IdEcoinvent.
                                informe.GetDSInforme().ELEMENTOS_INTERNOS.AddELEMENTOS_INTERNOSRow(flujo.IdElemento, flujo.Id, (Byte)TipoSeccion.Ecoinvent, flujo.Nombre, flujo.Descripcion, factor, $"[{GCFactores.GetNombreMetodo(metodo)}] {GCFactores.GetNombreImpacto((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto)}" + unidad, valor.ToString("g5"), scalidad, GCFuentes.Ecoinvent.GetDatos(flujo.IdEcoinvent).Nombre);
                            }
                        }
                    }
                }
                // Aggregated flows stand for another element of the same life cycle, named by
                // IdElementoAgregado.
                if (elemento.FlujoEcoinventAgregadoFK != null)
                {
                    foreach (DataSetsBase.ACV.FlujoEcoinventAgregado flujo in elemento.FlujoEcoinventAgregadoFK)
                    {
                        if (noagregados.IndexOf(flujo.IdElemento) == -1)
                        {
                            continue;
                        }

                        // Same quality average as for direct ecoinvent flows.
                        double calidad = ((flujo.Calidad & 0x7) + ((flujo.Calidad >> 3) & 0x7) + ((flujo.Calidad >> 6) & 0x7) + ((flujo.Calidad >> 12) & 0x7)) / 4.0;
                        string scalidad = calidad.ToString("F1");

                        foreach (Metodos metodo in metodos)
                        {
                            CResultado total = new CResultado();
                            // CElAgregado also receives the life cycle's elements, unlike the
                            // other calculators.
                            new CElAgregado(ciclovida.GetDataset(), flujo, ciclovida.GetElementos()).CalcularImpactos(ref total, metodo);

                            foreach (DSListaImpactos.LISTARow impacto in informe.GetImpactos().Rows)
                            {
                                if (!impacto.sino || impacto.metodo != (int)metodo)
                                {
                                    continue;
                                }

                                double valor = total.Get()[(int)impacto.metodo, (int)impacto.impacto];

                                valor = GCUnidades.ConvertirSI(GCFactores.GetIdUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto), valor);
                                string unidad = $" {{{GCUnidades.GetNombreUnidad(impacto.unidad)}{GCFactores.GetNombreUnidadIndicador(metodo, (TipoImpacto)impacto.impacto)}}}";
                                if (informe.NormalizarYPonderar((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto, ref valor, ref unidad) == false)
                                {
                                    valor = GCUnidades.ConvertirSIaUnidad(impacto.unidad, valor);
                                }

                                string factor = $"{ciclovida.GetDataset().GetValor(flujo.Cantidad, flujo.IdtCantidad)} {GCUnidades.GetNombreUnidad(flujo.IduCantidad)}";
                                if (flujo.Cantidad2 != null)
                                {
                                    factor += $" ; {ciclovida.GetDataset().GetValor((double)flujo.Cantidad2, flujo.IdtCantidad2)} {GCUnidades.GetNombreUnidad((short)flujo.IduCantidad2)}";
                                }
                                factor += $" ; {Traductor.ResC.CadenaV("sf256")} {ciclovida.GetDataset().GetValor(flujo.CantidadUA, flujo.IdtCantidadUA)} {GCUnidades.GetNombreUnidad(ciclovida.GetDataset(), flujo.IduCantidadUA)}";
                                factor += $" ; {Traductor.ResC.CadenaV("sf135")} {ciclovida.GetDataset().GetValor(flujo.Asignacion, flujo.IdtAsignacion)}%";

                                // Name, description and source columns all come from the element
                                // whose Id equals IdElementoAgregado, found with a separate Find
                                // for each column. The type column is Ecoinvent here too.
                                informe.GetDSInforme().ELEMENTOS_INTERNOS.AddELEMENTOS_INTERNOSRow(flujo.IdElemento, flujo.Id, (byte)TipoSeccion.Ecoinvent, ciclovida.GetDataset().Elementos.Find(x => x.Id == flujo.IdElementoAgregado).Nombre, ciclovida.GetDataset().Elementos.Find(x => x.Id == flujo.IdElementoAgregado).Descripcion, factor, $"[{GCFactores.GetNombreMetodo((Metodos)impacto.metodo)}] {GCFactores.GetNombreImpacto((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto)}" + unidad, valor.ToString("g5"), scalidad, ciclovida.GetDataset().Elementos.Find(x => x.Id == flujo.IdElementoAgregado).Nombre);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Carga los datos de los flujos elementales del ACV
        /// </summary>
        /// <param name="informe">Informe</param>
        /// <param name="metodos">Métodos en los que buscar</param>
        /// <param name="noagregados">Flujos que no están agregados</param>
        static void CargarFlujosElementales(VisorInforme informe, List<Metodos> metodos, List<int> noagregados)
        {
            // Adds rows for elemental flows. Like CargarEcoinvent, it doesn't depend on the user
            // datasets.
            var ciclovida = informe.GetCicloVida();

            foreach (var elemento in ciclovida.GetDataset().Elementos)
            {
                if (elemento.FlujoElementalFK == null)
                {
                    continue;
                }

                foreach (var flujo in elemento.FlujoElementalFK)
                {
                    if (noagregados.IndexOf(flujo.IdElemento) == -1)
                    {
                        continue;
                    }

                    // The same four-field quality average, formatted straight to a string.
                    string calidad = (((flujo.Calidad & 0x7) + ((flujo.Calidad >> 3) & 0x7) + ((flujo.Calidad >> 6) & 0x7) + ((flujo.Calidad >> 12) & 0x7)) / 4.0).ToString("F1");

                    foreach (Metodos metodo in metodos)
                    {
                        CResultado total = new CResultado();
                        // Each elemental flow's impacts are computed by CFlujoElemental into a
                        // fresh total per method.
                        new CFlujoElemental(ciclovida.GetDataset(), flujo).CalcularImpactos(ref total, metodo);

                        foreach (DSListaImpactos.LISTARow impacto in informe.GetImpactos().Rows)
                        {
                            if (!impacto.sino || impacto.metodo != (int)metodo)
                            {
                                continue;
                            }

                            double valor = total.Get()[(int)impacto.metodo, (int)impacto.impacto];

                            // Same SI conversion and normalization path as in the other loaders.
                            valor = GCUnidades.ConvertirSI(GCFactores.GetIdUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto), valor);
                            string unidad = $" {{{GCUnidades.GetNombreUnidad(impacto.unidad)}{GCFactores.GetNombreUnidadIndicador(metodo, (TipoImpacto)impacto.impacto)}}}";
                            if (informe.NormalizarYPonderar((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto, ref valor, ref unidad) == false)
                            {
                                valor = GCUnidades.ConvertirSIaUnidad(impacto.unidad, valor);
                            }

                            // Elemental flows have no second quantity, so the factor text is only
                            // the quantity, the reference-unit quantity and the allocation.
                            string factor = $"{ciclovida.GetDataset().GetValor(flujo.Cantidad, flujo.IdtCantidad)} {GCUnidades.GetNombreUnidad(flujo.IduCantidad)}";
                            factor += $" ; {Traductor.ResC.CadenaV("sf256")} {ciclovida.GetDataset().GetValor(flujo.CantidadUA, flujo.IdtCantidadUA)} {GCUnidades.GetNombreUnidad(ciclovida.GetDataset(), flujo.IduCantidadUA)}";
                            factor += $" ; {Traductor.ResC.CadenaV("sf135")} {ciclovida.GetDataset().GetValor(flujo.Asignacion, flujo.IdtAsignacion)}%";

                            // The source column is the name of the GCFactores.Tabla entry at
                            // IdFlujoElemental, and the type column is always FlujoElemental.
                            informe.GetDSInforme().ELEMENTOS_INTERNOS.AddELEMENTOS_INTERNOSRow(flujo.IdElemento, flujo.Id, (Byte)TipoSeccion.FlujoElemental, flujo.Nombre, flujo.Descripcion, factor, $"[{GCFactores.GetNombreMetodo(metodo)}] {GCFactores.GetNombreImpacto((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto)}" + unidad, valor.ToString("g5"), calidad, GCFactores.Tabla[flujo.IdFlujoElemental].Nombre);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
