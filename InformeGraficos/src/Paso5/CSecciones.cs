/*
 * Builds the per-section impact table and chart for step 5 of the report. Iniciar fills a 12-slot
 * array of CResultado: the Cargar methods compute, for each impact method, the impacts of one kind
 * of flow in each selected, non-aggregated element, and add them into a fixed slot. Subentorno and
 * coproducto elements contribute whole-element totals to the last two slots. Each slot is then
 * crossed with every checked row of the step 4 impact list to fill dts, which is sorted, bound to
 * dgSeleccion and charted. The dts table and the wnd window come from the base class.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase.ACV;
using ElEcoinvent;
using GEnums;
using Globales;
using static Globales.FlujosElementales;
using System.Windows;
using System.Windows.Controls;
using Traductor;
using static DSListaImpactos;
using BColFlujos = BaseElementos.Flujos_elementales;
using VVehiculo = BaseElementos.Vehículos;
using VCombustible = BaseElementos.Combustibles;
using VAlmacen = BaseElementos.Almacenes;
using VConsumo_energía = BaseElementos.Consumos_energías;

namespace InformeGraficos.Paso5
{
    internal class CSecciones : CCalculoGrafico
    {
        public CSecciones(VInforme wnd) : base(wnd)
        {
        }

        public void Iniciar()
        {
            // Rows are cleared first because Iniciar appends rows, so a second call would
            // otherwise duplicate every section.
            dts.Rows.Clear();

            // Slot i holds the section labelled by nombres[i]: 0 raw materials, 1 fuels, 2 stores,
            // 3 elementary flows, 4 land use, 5 vehicles, 6 waste, 7 energy, 8 services, 9
            // Ecoinvent, 10 subentornos, 11 coproductos. Adding a section means growing both this
            // array and nombres together.
            CResultado[] resultados = new CResultado[12];
            for (byte i = 0; i < 12; i++)
            {
                resultados[i] = new CResultado();
            }

            foreach (CElemento elemento in wnd.ACV.GetElementos())
            {
                // The element flags decide which loaders run. An element of type Ecoinvent also
                // goes through CargarEcoinvent, whatever its flags say.
                if (GetElementoSeleccionado(elemento) && !elemento.EstaAgregado())
                {
                    if (elemento.tieneMateriasPrimas) CargarGeneral(elemento, TipoSeccion.MateriaPrima, 0,  ref resultados);
                    if (elemento.tieneCombustibles) CargarCombustibles(elemento, ref resultados);
                    if (elemento.tieneAlmacenes) CargarAlmacenes(elemento, ref resultados);
                    if (elemento.tieneFlujosElementales) CargarFlujosElementales(elemento, ref resultados);
                    if (elemento.tieneTerreno) CargarGeneral(elemento, TipoSeccion.UsoTerreno, 4, ref resultados);
                    if (elemento.tieneVehiculos) CargarVehiculos(elemento, ref resultados);
                    if (elemento.tieneResiduos) CargarGeneral(elemento, TipoSeccion.Residuo, 6, ref resultados);
                    if (elemento.tieneEnergia) CargarEnergias(elemento, ref resultados);
                    if (elemento.tieneProcesos) CargarGeneral(elemento, TipoSeccion.Servicio, 8, ref resultados);
                    if (elemento.GetDatosBase().Tipo == TipoElemento.Ecoinvent) CargarEcoinvent(elemento, ref resultados);
                }
            }

            // A second pass over the same elements picks out subentornos and coproductos. Their
            // impacts are taken as totals from GetImpactos rather than flow by flow, and go to
            // slots 10 and 11.
            foreach (CElemento elemento in wnd.ACV.GetElementos())
            {
                if (elemento.GetDatosBase().Tipo == TipoElemento.Subentorno ||
                    elemento.GetDatosBase().Tipo == TipoElemento.Coproducto)
                {
                    if (GetElementoSeleccionado(elemento) && !elemento.EstaAgregado())
                    {
                        if (elemento.GetDatosBase().Tipo == TipoElemento.Subentorno)
                        {
                            // For a subentorno, GetImpactos is called once per method, from 0 up
                            // to MAXV - 1. Each per-method result is merged into resTmp under that
                            // method before the total is added to slot 10.
                            CResultado resTmp = new CResultado();
                            for (byte i = 0; i < (byte)Metodos.MAXV; i++)
                            {
                                CResultado res = new CResultado();
                                elemento.GetImpactos(ref res, (Metodos)i);
                                resTmp.Sumar(res, (Metodos)i);
                            }
                            resultados[10].Sumar(resTmp);
                        }
                        else
                        {
                            // A coproducto gets a single GetImpactos call with no method argument,
                            // and its result goes straight to slot 11.
                            CResultado resTmp = new CResultado();
                            elemento.GetImpactos(ref resTmp);
                            resultados[11].Sumar(resTmp);
                        }
                    }
                }
            }

            string[] nombres = [
                Traductor.UILocal.Cadena<VInforme>("sf52"),
                Traductor.UILocal.Cadena<VInforme>("sf64"),
                Traductor.UILocal.Cadena<VInforme>("sf82"),
                Traductor.UILocal.Cadena<VInforme>("sf81"),
                Traductor.UILocal.Cadena<VInforme>("sf72"),
                Traductor.UILocal.Cadena<VInforme>("sf74"),
                Traductor.UILocal.Cadena<VInforme>("sf66"),
                Traductor.UILocal.Cadena<VInforme>("sf65"),
                Traductor.UILocal.Cadena<VInforme>("sf68"),
                "Ecoinvent",
                Traductor.UILocal.Cadena<VInforme>("sf194") + "s",
                Traductor.UILocal.Cadena<VInforme>("sf245"),
                ];

            // Every slot gets one row per checked impact, even when nothing was added to it. With
            // 3 checked impacts the table holds 12 × 3 = 36 rows.
            for (int i = 0; i < 12; i++)
            {
                foreach (LISTARow dr in wnd.Paso4.GetListaImpactos().Rows)
                {
                    if (dr.sino)
                    {
                        // The unit text joins the unit name and the indicator name. It is passed
                        // by ref to GetValorFinal. C# evaluates arguments left to right, so the
                        // unidad stored in the row is the value GetValorFinal leaves behind.
                        string unidad = GCFactores.GetNombreUnidad((Metodos)dr.metodo, (TipoImpacto)dr.impacto) +
                                        GCFactores.GetNombreUnidadIndicador((Metodos)dr.metodo, (TipoImpacto)dr.impacto);

                        // Get() is indexed by method number and then by impact number, taken from
                        // the list row.
                        dts.AddSELECCIONRow(false, true, nombres[i], "", dr.nmetodo + ", " + dr.nimpacto, wnd.Paso4.GetValorFinal((Metodos)dr.metodo, (TipoImpacto)dr.impacto, resultados[i].Get()[dr.metodo, dr.impacto], ref unidad), unidad,
                            GCFactores.GetIdUnidad((Metodos)dr.metodo, (TipoImpacto)dr.impacto));
                    }
                }
            }

            // Sorting by nombre orders rows alphabetically by the translated section name, not by
            // slot index.
            dts.DefaultView.Sort = "nombre";
            wnd.dgSeleccion.DataContext = dts.DefaultView;
            // The grid is bound before AplicarPaso5 and GenerarGrafico(true) run, so both see the
            // freshly built view.
            AplicarPaso5();

            GenerarGrafico(true);
        }

        /// <summary>
        /// Handles the sections whose flows are computed by the generic CElementoCalculo: raw
        /// materials, land use, waste and services. Only flows whose Tipo matches seccion are used.
        /// Each one is calculated for every method and added to res[idxRes].
        /// </summary>
        private static void CargarGeneral(CElemento el, TipoSeccion seccion, byte idxRes, ref CResultado[] res)
        {
            foreach (FlujoDataset flu in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flu.Tipo == seccion)
                {
                    CElementoCalculo calc = new CElementoCalculo(el.GetDataset(), flu, el);
                    for (byte j = 0; j < (byte)Metodos.MAXV; j++)
                    {
                        CResultado r = new();
                        calc.CalcularImpactos(ref r, (Metodos)j);
                        // The scaling factor is the element's allocation, read as a percentage,
                        // times its repetitions. Both are resolved through the dataset using their
                        // Idt references. With allocation 50 and repetitions 4 the factor is 0.5 ×
                        // 4 = 2, so every impact doubles. An allocation of 0 removes the flow's
                        // contribution.
                        double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                        r.MultiplicarPor(asignacion, (Metodos)j);
                        res[idxRes].Sumar(r);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow-by-method loop and scaling as CargarGeneral, but only Combustible flows,
        /// computed with CCombustible, and added to slot 1.
        /// </summary>
        private static void CargarCombustibles(CElemento el, ref CResultado[] res)
        {
            foreach (FlujoDataset flu in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flu.Tipo == TipoSeccion.Combustible)
                {
                    VCombustible.CCombustible calc = new VCombustible.CCombustible(el.GetDataset(), flu, el);
                    for (byte j = 0; j < (byte)Metodos.MAXV; j++)
                    {
                        CResultado r = new();
                        calc.CalcularImpactos(ref r, (Metodos)j);
                        double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                        r.MultiplicarPor(asignacion, (Metodos)j);
                        res[1].Sumar(r);
                    }
                }
            }
        }

        /// <summary>
        /// Only Almacen flows, computed with CAlmacen, scaled the same way and added to slot 2.
        /// </summary>
        private static void CargarAlmacenes(CElemento el, ref CResultado[] res)
        {
            foreach (FlujoDataset flu in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flu.Tipo == TipoSeccion.Almacen)
                {
                    VAlmacen.CAlmacen calc = new VAlmacen.CAlmacen(el.GetDataset(), flu, el);
                    for (byte j = 0; j < (byte)Metodos.MAXV; j++)
                    {
                        CResultado r = new();
                        calc.CalcularImpactos(ref r, (Metodos)j);
                        double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                        r.MultiplicarPor(asignacion, (Metodos)j);
                        res[2].Sumar(r);
                    }
                }
            }
        }

        /// <summary>
        /// Elementary flows come from FlujoElementalFK rather than FlujoDatasetFK and are not
        /// filtered by type. A null collection adds nothing. Every flow is computed with
        /// CFlujoElemental, scaled and added to slot 3.
        /// </summary>
        private static void CargarFlujosElementales(CElemento el, ref CResultado[] res)
        {
            if(el.GetDatosBase().FlujoElementalFK != null)
                foreach (FlujoElemental flu in el.GetDatosBase().FlujoElementalFK)
                {
                    BColFlujos.CFlujoElemental calc = new BColFlujos.CFlujoElemental(el.GetDataset(), flu, el);
                    for (byte j = 0; j < (byte)Metodos.MAXV; j++)
                    {
                        CResultado r = new();
                        calc.CalcularImpactos(ref r, (Metodos)j);
                        double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                        r.MultiplicarPor(asignacion, (Metodos)j);
                        res[3].Sumar(r);
                    }
                }
        }

        /// <summary>
        /// Only Vehiculo flows, computed with CVehiculo, scaled the same way and added to slot 5.
        /// </summary>
        private static void CargarVehiculos(CElemento el, ref CResultado[] res)
        {
            foreach (FlujoDataset flu in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flu.Tipo == TipoSeccion.Vehiculo)
                {
                    VVehiculo.CVehiculo calc = new VVehiculo.CVehiculo(el.GetDataset(), flu, el);
                    for (byte j = 0; j < (byte)Metodos.MAXV; j++)
                    {
                        CResultado r = new();
                        calc.CalcularImpactos(ref r, (Metodos)j);
                        double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                        r.MultiplicarPor(asignacion, (Metodos)j);
                        res[5].Sumar(r);
                    }
                }
            }
        }

        /// <summary>
        /// Only Energia flows, computed with CConsumoEnergia, scaled the same way and added to slot
        /// 7.
        /// </summary>
        private static void CargarEnergias(CElemento el, ref CResultado[] res)
        {
            foreach (FlujoDataset flu in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flu.Tipo == TipoSeccion.Energia)
                {
                    VConsumo_energía.CConsumoEnergia calc = new VConsumo_energía.CConsumoEnergia(el.GetDataset(), flu, el);
                    for (byte j = 0; j < (byte)Metodos.MAXV; j++)
                    {
                        CResultado r = new();
                        calc.CalcularImpactos(ref r, (Metodos)j);
                        double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                        r.MultiplicarPor(asignacion, (Metodos)j);
                        res[7].Sumar(r);
                    }
                }
            }
        }

        /// <summary>
        /// Instance method, unlike the other loaders, because the aggregated flows need the
        /// window's element list. Both plain Ecoinvent flows and aggregated Ecoinvent flows land in
        /// slot 9. Both use the element's allocation-times-repetitions factor.
        /// </summary>
        private void CargarEcoinvent(CElemento el, ref CResultado[] res)
        {
            foreach (FlujoEcoinvent flu in el.GetDatosBase().FlujoEcoinventFK)
            {
                CElEcoinvent calc = new CElEcoinvent(el.GetDataset(), flu, el);
                for (byte j = 0; j < (byte)Metodos.MAXV; j++)
                {
                    CResultado r = new();
                    calc.CalcularImpactos(ref r, (Metodos)j);
                    double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                    r.MultiplicarPor(asignacion, (Metodos)j);
                    res[9].Sumar(r);
                }
            }

            // Aggregated flows are optional. A null FlujoEcoinventAgregadoFK skips this part and
            // leaves only the plain Ecoinvent flows in slot 9.
            if (el.GetDatosBase().FlujoEcoinventAgregadoFK != null)
            {
                foreach (FlujoEcoinventAgregado agr in el.GetDatosBase().FlujoEcoinventAgregadoFK)
                {
                    // CElAgregado is built from the whole element list of the ACV rather than from
                    // this element alone.
                    CElAgregado calc = new CElAgregado(el.GetDataset(), agr, wnd.ACV.GetElementos());
                    for (byte j = 0; j < (byte)Metodos.MAXV; j++)
                    {
                        CResultado r = new();
                        calc.CalcularImpactos(ref r, (Metodos)j);
                        double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                        r.MultiplicarPor(asignacion, (Metodos)j);
                        res[9].Sumar(r);
                    }
                }
            }
        }
    }
}
