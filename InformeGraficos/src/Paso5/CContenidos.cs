/*
 * Breaks impacts down by the individual sections inside each selected, non-aggregated element.
 * Iniciar dispatches on the element's section flags and its type to handlers that build one
 * calculator per matching flow and accumulate its impacts over all methods. AgregadosYLista then
 * scales each flow result by allocation and repetitions and writes one row per enabled impact
 * category. Sub-environments are listed whole, without that scaling. The rows are finally sorted
 * by name, bound to the grid and charted.
 */
using System.Windows.Forms.DataVisualization.Charting;
using BaseElementos;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase.ACV;
using GEnums;
using static Globales.FlujosElementales;
using static Traductor.UILocal;

namespace InformeGraficos.Paso5;

internal class CContenidos : CFlujoAgregado
{
    public CContenidos(VInforme wnd) : base(wnd) { }

    public void Iniciar()
    {
        // Rows from any earlier view are removed, so the table holds only this breakdown.
        dts.Rows.Clear();

        foreach (CElemento elemento in wnd.ACV.GetElementos())
        {
            // Each flag below adds rows for one kind of section; an element with several flags
            // contributes rows for each. Sections sharing FlujoDatasetFK are told apart by the
            // Tipo filter inside each handler.
            if (!elemento.EstaAgregado() && GetElementoSeleccionado(elemento))
            {
                if (elemento.tieneMateriasPrimas)
                {
                    ContenidoGeneral(elemento, TipoSeccion.MateriaPrima);
                }

                if (elemento.tieneCombustibles)
                {
                    ContenidoCombustible(elemento);
                }

                if (elemento.tieneAlmacenes)
                {
                    ContenidoAlmacen(elemento);
                }

                if (elemento.tieneFlujosElementales)
                {
                    ContenidoFlujoElemental(elemento);
                }

                if (elemento.tieneTerreno)
                {
                    ContenidoGeneral(elemento, TipoSeccion.UsoTerreno);
                }

                if (elemento.tieneVehiculos)
                {
                    ContenidoVehiculo(elemento);
                }

                if (elemento.tieneResiduos)
                {
                    ContenidoGeneral(elemento, TipoSeccion.Residuo);
                }

                if (elemento.tieneEnergia)
                {
                    ContenidoEnergia(elemento);
                }

                if (elemento.tieneProcesos)
                {
                    ContenidoGeneral(elemento, TipoSeccion.Servicio);
                }

                // Ecoinvent and sub-environment elements are chosen by element type rather than by
                // a section flag, and may add rows alongside the flag-driven ones.
                if (elemento.GetDatosBase().Tipo == TipoElemento.Ecoinvent)
                {
                    ContenidoEcoinvent(elemento);
                }

                if (elemento.GetDatosBase().Tipo == TipoElemento.Subentorno)
                {
                    ContenidoSubentorno(elemento);
                }
            }
        }

        // Sorting by name places every impact row of one section together before the grid is bound
        // and the chart built.
        dts.DefaultView.Sort = "nombre";
        wnd.dgSeleccion.DataContext = dts.DefaultView;
        AplicarPaso5();
        GenerarGrafico(true);
    }

    /// <summary>
    /// Turns one section's raw impacts into element-level values and writes one row per enabled
    /// impact category. Res is scaled in place, so the caller's result changes too.
    /// </summary>
    private void AgregadosYLista(CElemento el, ref CResultado res, string nombre, string tipo)
    {
        if (!el.EstaAgregado())
        {
            // The scale factor is the allocation percentage over 100 times the repetition count,
            // each read from the dataset through its id; e.g. allocation 50 and 4 repetitions give
            // 0.5 × 4 = 2, doubling every impact.
            double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100.0
                                 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
            res.MultiplicarPor(asignacion);
        }
        else
        {
            // Aggregated elements skip the allocation factor and go through the base class's
            // aggregated-flow calculation instead.
            CalcularFlujoAgregado(ref res, el);
        }

        // Only rows with sino set produce output; each row takes the value at [metodo, impacto] of
        // the scaled result.
        foreach (DSListaImpactos.LISTARow impacto in wnd.Paso4.GetListaImpactos().Rows)
        {
            if (impacto.sino)
            {
                // The unit label is the unit name followed by the indicator suffix. It is passed
                // by ref and arguments are evaluated left to right, so the row receives the unit
                // as GetValorFinal leaves it.
                string u = GCFactores.GetNombreUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto) +
                           GCFactores.GetNombreUnidadIndicador((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto);
                dts.AddSELECCIONRow(false, true, nombre, tipo, impacto.nmetodo + ", " + impacto.nimpacto, wnd.Paso4.GetValorFinal((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto, res.Get()[impacto.metodo, impacto.impacto], ref u), u, GCFactores.GetIdUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto));
            }
        }
    }

    /// <summary>
    /// Handles the section kinds that use the general calculation (raw materials, land use, waste,
    /// services) by picking flows of the given Tipo from FlujoDatasetFK; a null collection adds
    /// nothing.
    /// </summary>
    private void ContenidoGeneral(CElemento el, TipoSeccion seccion)
    {
        if (el.GetDatosBase().FlujoDatasetFK != null)
        {
            foreach (FlujoDataset flujo in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flujo.Tipo == seccion)
                {
                    // One calculator per flow; its impacts for all methods accumulate into the
                    // same Res before scaling, so each flow becomes its own set of rows named
                    // after the flow.
                    BaseElementos.Elementos.CElementoCalculo bdflujo = new BaseElementos.Elementos.CElementoCalculo(el.GetDataset(), flujo, el);
                    CResultado Res = new CResultado();
                    for (byte i = 0; i < (byte)Metodos.MAXV; i++)
                    {
                        bdflujo.CalcularImpactos(ref Res, (Metodos)i);
                    }

                    AgregadosYLista(el, ref Res, (flujo as ISeccionElemento).Nombre, Cadena<VInforme>("sf52"));
                }
            }
        }
    }

    /// <summary>
    /// Same pattern as ContenidoGeneral, restricted to combustible flows and using the fuel
    /// calculator class.
    /// </summary>
    private void ContenidoCombustible(CElemento el)
    {
        if (el.GetDatosBase().FlujoDatasetFK != null)
        {
            foreach (FlujoDataset flujo in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flujo.Tipo == TipoSeccion.Combustible)
                {
                    BaseElementos.Combustibles.CCombustible bdflujo = new BaseElementos.Combustibles.CCombustible(el.GetDataset(), flujo, el);
                    CResultado Res = new CResultado();
                    for (byte i = 0; i < (byte)Metodos.MAXV; i++)
                    {
                        bdflujo.CalcularImpactos(ref Res, (Metodos)i);
                    }

                    AgregadosYLista(el, ref Res, (flujo as ISeccionElemento).Nombre, Cadena<VInforme>("sf64"));
                }
            }
        }
    }

    /// <summary>
    /// Same pattern, restricted to storage flows and using the storage calculator class.
    /// </summary>
    private void ContenidoAlmacen(CElemento el)
    {
        if (el.GetDatosBase().FlujoDatasetFK != null)
        {
            foreach (FlujoDataset flujo in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flujo.Tipo == TipoSeccion.Almacen)
                {
                    BaseElementos.Almacenes.CAlmacen bdflujo = new BaseElementos.Almacenes.CAlmacen(el.GetDataset(), flujo, el);
                    CResultado Res = new CResultado();
                    for (byte i = 0; i < (byte)Metodos.MAXV; i++)
                    {
                        bdflujo.CalcularImpactos(ref Res, (Metodos)i);
                    }

                    AgregadosYLista(el, ref Res, (flujo as ISeccionElemento).Nombre, Cadena<VInforme>("sf82"));
                }
            }
        }
    }

    /// <summary>
    /// Elemental flows come from their own collection and are not filtered by Tipo, so each entry
    /// in FlujoElementalFK is listed.
    /// </summary>
    private void ContenidoFlujoElemental(CElemento el)
    {
        if (el.GetDatosBase().FlujoElementalFK != null)
        {
            foreach (FlujoElemental flujo in el.GetDatosBase().FlujoElementalFK)
            {
                BaseElementos.Flujos_elementales.CFlujoElemental bdflujo = new BaseElementos.Flujos_elementales.CFlujoElemental(el.GetDataset(), flujo, el);
                CResultado Res = new CResultado();
                for (byte i = 0; i < (byte)Metodos.MAXV; i++)
                {
                    bdflujo.CalcularImpactos(ref Res, (Metodos)i);
                }

                AgregadosYLista(el, ref Res, (flujo as ISeccionElemento).Nombre, Cadena<VInforme>("sf81"));
            }
        }
    }

    /// <summary>
    /// Same pattern, restricted to vehicle flows and using the vehicle calculator class.
    /// </summary>
    private void ContenidoVehiculo(CElemento el)
    {
        if (el.GetDatosBase().FlujoDatasetFK != null)
        {
            foreach (FlujoDataset flujo in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flujo.Tipo == TipoSeccion.Vehiculo)
                {
                    BaseElementos.Vehículos.CVehiculo bdflujo = new BaseElementos.Vehículos.CVehiculo(el.GetDataset(), flujo, el);
                    CResultado Res = new CResultado();
                    for (byte i = 0; i < (byte)Metodos.MAXV; i++)
                    {
                        bdflujo.CalcularImpactos(ref Res, (Metodos)i);
                    }

                    AgregadosYLista(el, ref Res, (flujo as ISeccionElemento).Nombre, Cadena<VInforme>("sf74"));
                }
            }
        }
    }

    /// <summary>
    /// Same pattern, restricted to energy flows and using the energy-consumption calculator class.
    /// </summary>
    private void ContenidoEnergia(CElemento el)
    {
        if (el.GetDatosBase().FlujoDatasetFK != null)
        {
            foreach (FlujoDataset flujo in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flujo.Tipo == TipoSeccion.Energia)
                {
                    BaseElementos.Consumos_energías.CConsumoEnergia bdflujo = new BaseElementos.Consumos_energías.CConsumoEnergia(el.GetDataset(), flujo, el);
                    CResultado Res = new CResultado();
                    for (byte i = 0; i < (byte)Metodos.MAXV; i++)
                    {
                        bdflujo.CalcularImpactos(ref Res, (Metodos)i);
                    }

                    AgregadosYLista(el, ref Res, (flujo as ISeccionElemento).Nombre, Cadena<VInforme>("sf65"));
                }
            }
        }
    }

    /// <summary>
    /// Lists both the ecoinvent flows and the aggregated ecoinvent flows of one element under the
    /// same type label; either collection may be null and is then skipped.
    /// </summary>
    private void ContenidoEcoinvent(CElemento el)
    {
        if (el.GetDatosBase().FlujoEcoinventFK != null)
        {
            foreach (FlujoEcoinvent flujo in el.GetDatosBase().FlujoEcoinventFK)
            {
                ElEcoinvent.CElEcoinvent bdflujo = new ElEcoinvent.CElEcoinvent(el.GetDataset(), flujo, el);
                CResultado Res = new CResultado();
                for (byte i = 0; i < (byte)Metodos.MAXV; i++)
                {
                    bdflujo.CalcularImpactos(ref Res, (Metodos)i);
                }

                AgregadosYLista(el, ref Res, (flujo as ISeccionElemento).Nombre, Cadena<VInforme>("sf68"));
            }
        }

        if (el.GetDatosBase().FlujoEcoinventAgregadoFK != null)
        {
            foreach (FlujoEcoinventAgregado flujo in el.GetDatosBase().FlujoEcoinventAgregadoFK)
            {
                // Aggregated entries are computed against the whole element list of the ACV rather
                // than against the owning element alone.
                ElEcoinvent.CElAgregado bdflujo = new ElEcoinvent.CElAgregado(el.GetDataset(), flujo, wnd.ACV.GetElementos());
                CResultado Res = new CResultado();
                for (byte i = 0; i < (byte)Metodos.MAXV; i++)
                {
                    bdflujo.CalcularImpactos(ref Res, (Metodos)i);
                }

                // The row name comes from the dataset element whose Id equals IdElementoAgregado,
                // cut to 30 characters; a 45-character name keeps its first 30.
                string nom = el.GetDataset().Elementos.Find(x => x.Id == flujo.IdElementoAgregado).Nombre;
                AgregadosYLista(el, ref Res, nom.Length > 30 ? nom.Substring(0, 30) : nom, Cadena<VInforme>("sf68"));
            }
        }
    }

    /// <summary>
    /// A sub-environment is listed as a single unit: its own impacts summed over all methods, with
    /// no allocation or repetition scaling, named after the element and labelled with its element
    /// type.
    /// </summary>
    private void ContenidoSubentorno(CElemento el)
    {
        CResultado res2 = new CResultado();
        for (byte i = 0; i < (byte)Metodos.MAXV; i++)
        {
            CResultado res = new CResultado();
            el.GetImpactos(ref res, (Metodos)i);
            res2.Sumar(res, (Metodos)i);
        }

        foreach (DSListaImpactos.LISTARow impacto in wnd.Paso4.GetListaImpactos().Rows)
        {
            if (impacto.sino)
            {
                string u = GCFactores.GetNombreUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto) + GCFactores.GetNombreUnidadIndicador((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto);
                dts.AddSELECCIONRow(false, true, el.GetDatosBase().Nombre, el.GetDatosBase().Tipo.ToString(), impacto.nmetodo + ", " + impacto.nimpacto, wnd.Paso4.GetValorFinal((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto, res2.Get()[impacto.metodo, impacto.impacto], ref u), u, GCFactores.GetIdUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto));
            }
        }
    }
}
