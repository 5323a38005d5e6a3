/*
 * Turns one flow row into life-cycle results: impact totals, a land-use value and a data-quality
 * score. The public Calcular methods only forward to protected virtual hooks, so subclasses can
 * override each calculation. For impacts, BaseICalcularImpactos reads the factors of the row's
 * source dataset and scales them by the row quantity into a list. CalculosTotalesConAgregados then
 * sums that list into the totals twice: once by direct or indirect climate type, once by A1, A2 or
 * A3 bucket. The flags set by IniciarAgregado, and the sRow and dsa fields, must be in place
 * before these calculations run.
 */
using System.Collections.Generic;
using BaseFuentes.Factor;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using static Globales.Fuentes;
using static Globales.Unidades;
using DataSetsBase;
using BaseElementos.Elementos;
using BaseElementos.Totales;

namespace BaseElementos;
public abstract class CCalculable : ICalculable
{
    /// <summary>
    /// Resolves every row value through GetValor together with its type id; it is dereferenced in
    /// every calculation, so a subclass must assign it first.
    /// </summary>
    protected DatasetACV dsa;

    /// <summary>
    /// Starts null, and every ICalcular hook dereferences it, so a subclass must assign it before
    /// calling them.
    /// </summary>
    protected FlujoDataset sRow = null;
    /// <summary>
    /// When true, the allocation percentage and FactorUAaUF are skipped, and the aggregated flow's
    /// flags replace the caller's interno and electricidad arguments.
    /// </summary>
    protected bool agregado = false;
    private bool agregadoElectricidad;
    private bool agregadoInterno;

    /// <summary>
    /// Sets agregado from the element and copies the root aggregated flow's electricity flag.
    /// Interno counts only when the root flow is also the parent flow. When the element is null or
    /// not aggregated, only agregado is reset and the other two flags keep their old values.
    /// </summary>
    protected virtual void IniciarAgregado(CElemento elemento)
	{
		if (elemento != null && elemento.EstaAgregado())
		{
			agregado= true;
            agregadoElectricidad = elemento.FlujoAgregadoEnRaiz.Electricidad;
			agregadoInterno = (elemento.FlujoAgregadoEnRaiz == elemento.FlujoAgregadoEnPadre && elemento.FlujoAgregadoEnRaiz.Interno);
		}
        else
		{
			agregado= false;
		}
	}
    /// <summary>
    /// Lets a subclass override the flags that IniciarAgregado copied.
    /// </summary>
    protected void SetAgregadoElectricidad(bool electricidad)
    {
        this.agregadoElectricidad = electricidad;
    }
    protected void SetAgregadoInterno(bool interno)
    {
        this.agregadoInterno = interno;
    }
    public void CalcularImpactos(ref CResultado totales, GEnums.Metodos metodo)
    {
        ICalcularImpactos(ref totales, metodo);   
    }
    public double CalcularSuelo(GEnums.Metodos metodo)
    {
        return ICalcularSuelo(metodo);
    }
    public double CalcularDQR()
    {
        return ICalcularDQR();
    }

    /// <summary>
    /// The direct/indirect pass runs first and the scope pass second. Both read the same item
    /// objects, so each relabelled impacto is restored before the next pass sees it.
    /// </summary>
    protected void CalculosTotalesConAgregados(ref List<CResultadoItem> auxTotal, ref CResultado totales, GEnums.Metodos metodo, bool flujoElemental, bool originalInterno, bool originalElectricidad = false)
    {
        DirectasIndirectasConAgregados(ref auxTotal, ref totales, flujoElemental);
        Alcances(ref auxTotal, ref totales, metodo, flujoElemental, originalInterno, originalElectricidad);
    }

    /// <summary>
    /// Items outside the climate split, and all items when not aggregated, are summed unchanged.
    /// For aggregated electricity, directas are booked as indirectas. For an aggregated internal
    /// flow, flujoElemental picks directas or indirectas. Any other aggregated flow books
    /// indirectas.
    /// </summary>
    private void DirectasIndirectasConAgregados(ref List<CResultadoItem> auxTotal, ref CResultado totales, bool flujoElemental)
    {
        foreach (CResultadoItem item in auxTotal)
        {
            if (item.impacto != GEnums.TipoImpacto.clima_directas && item.impacto != GEnums.TipoImpacto.clima_indirectas)
            {
                totales.Sumar(item);
            }
            else
            {
                if (agregado)
                {
                    if (agregadoElectricidad)
                    {
                        if (item.impacto == GEnums.TipoImpacto.clima_directas)
                        {
                            // Sumar indirectas
                            item.impacto = GEnums.TipoImpacto.clima_indirectas;
                            totales.Sumar(item);
                            // Restore the type so that Alcances still sees the original directas
                            // item.
                            item.impacto = GEnums.TipoImpacto.clima_directas;
                        }
                        else
                        {
                            totales.Sumar(item);
                        }
                    }
                    else if (agregadoInterno)
                    {
                        GEnums.TipoImpacto salvaTipoImpacto = item.impacto;
                        if (flujoElemental)
                        {
                            item.impacto = GEnums.TipoImpacto.clima_directas;
                        }
                        else
                        {
                            item.impacto = GEnums.TipoImpacto.clima_indirectas;
                        }
                        totales.Sumar(item);
                        // The original type is put back because Alcances reads this same item
                        // next.
                        item.impacto = salvaTipoImpacto;
                    }
                    else
                    {
                        // ahora lo muestro por defecto,
                        GEnums.TipoImpacto salvaTipoImpacto = item.impacto;
                        item.impacto = GEnums.TipoImpacto.clima_indirectas;
                        totales.Sumar(item);
                        item.impacto = salvaTipoImpacto;
                    }
                }
                else
                {
                    totales.Sumar(item);
                }
            }
        }
    }

    /// <summary>
    /// When aggregated, the flow's own flags override the parameters. Electric flows send non-split
    /// items to A2 if internal, else A3. Non-electric external flows send them to A3.
    /// </summary>
    private void Alcances(ref List<CResultadoItem> auxTotal, ref CResultado totales, GEnums.Metodos metodo, bool flujoElemental, bool interno, bool electricidad)
    {
		if (agregado)
		{
			interno = agregadoInterno;
			electricidad = agregadoElectricidad;
		}
		
		foreach (CResultadoItem item in auxTotal)
        {
            if (!electricidad)
            {
                if (interno)
                {
                    // An aggregated internal flow puts non-split items in A1 when elemental and in
                    // A3 otherwise.
                    if (agregado)
                    {
                        if (item.impacto != GEnums.TipoImpacto.clima_directas && item.impacto != GEnums.TipoImpacto.clima_indirectas)
                        {
                            if (flujoElemental)
                            {
                                totales.SumarA1(item);
                            }
                            else
                            {
                                totales.SumarA3(item);
                            }
                        }
                    }
                    else
                    {
                        // For IPCC methods the combined clima item is skipped. Split items are
                        // relabelled clima: for example, a clima_directas item of 10 adds 10 to
                        // the clima value in A1, and indirectas go to A3.
                        if (metodo == GEnums.Metodos.IPCC2001 || metodo == GEnums.Metodos.IPCC2007 || metodo == GEnums.Metodos.IPCC2013 || metodo == GEnums.Metodos.IPCC2013_cf || metodo == GEnums.Metodos.IPCC_Ecoinvent || metodo == GEnums.Metodos.IPCC2021 || metodo == GEnums.Metodos.IPCC_OECC)
                        {
                            if (item.impacto == GEnums.TipoImpacto.clima)
                            {
                                continue;
                            }
                            else if (item.impacto == GEnums.TipoImpacto.clima_directas)
                            {
                                item.impacto = GEnums.TipoImpacto.clima;
                                totales.SumarA1(item);
                                item.impacto = GEnums.TipoImpacto.clima_directas;
                                continue;
                            }
                            else if (item.impacto == GEnums.TipoImpacto.clima_indirectas)
                            {
                                item.impacto = GEnums.TipoImpacto.clima;
                                totales.SumarA3(item);
                                item.impacto = GEnums.TipoImpacto.clima_indirectas;
                                continue;
                            }
                        }                        
                        // Non-IPCC methods, and non-climate items under IPCC, go to A1 unchanged.
                        totales.SumarA1(item);                        
                    }
                }
                else
                {
					if (item.impacto != GEnums.TipoImpacto.clima_directas && item.impacto != GEnums.TipoImpacto.clima_indirectas)
					{
						totales.SumarA3(item);								
                    }
                }
            }
            else
            {
				if (item.impacto != GEnums.TipoImpacto.clima_directas && item.impacto != GEnums.TipoImpacto.clima_indirectas)
				{
					if (interno)
					{
						totales.SumarA2(item);                    
                    }
                    else
                    {
                        // electricidad no interna, A3
                        totales.SumarA3(item);                    
                    }
                }
            }
        }
    }
    /// <summary>
    /// The cost is converted to SI. When not aggregated it is scaled by the allocation percentage
    /// and FactorUAaUF, so a cost of 200 at 25 allocation gives 50 before FactorUAaUF. It is added
    /// to the first coste item found, or appended as a new item if none exists.
    /// </summary>
    protected static void CalcularCoste(DatasetACV dsa, ISeccionElemento r, bool agregado, ref List<CResultadoItem> auxTotal)
    {
        double coste = dsa.GetValor(r.Coste, r.IdtCoste);
        coste *= GCUnidades.ConvertirSI(r.IduCoste, 1);
        if (!agregado)
        {
            coste *= dsa.GetValor(r.Asignacion, r.IdtAsignacion) / 100;
			coste *= GCUnidades.FactorUAaUF(dsa, r);
        }
        bool anyadido = false;
        foreach (CResultadoItem item in auxTotal)
        {
            if (item.impacto == GEnums.TipoImpacto.coste)
            {
                item.valor += coste;
                anyadido = true;
                break;
            }
        }
        if (!anyadido)
        {
            auxTotal.Add(new CResultadoItem(GEnums.Metodos.Coste, GEnums.TipoImpacto.coste, coste));
        }
    }

    /// <summary>
    /// IdDataset takes priority over IdSytaLia. A failed IdDataset lookup, or a row with neither
    /// source, returns without adding anything, and the cost step is skipped too.
    /// </summary>
    protected void BaseICalcularImpactos(List<CResultadoItem> auxTotal, GEnums.Metodos metodo)
    {
        List<CDSFactor> lstCDSFactor = new List<CDSFactor>();
        short? escorrentia = null;
        short factorConversion = 0;

        if (sRow.IdDataset != null)
        {
            // Es del Ecoinvent
            if (!GCFactor.GetValoresFactoresDS(out lstCDSFactor, (int)sRow.IdDataset, false, out factorConversion, out escorrentia, metodo))
            {
                return;
            }
        }
        else if (sRow.IdSytaLia != null)
        {
            // Es del SytaLia
            GCFactor.GetValoresFactoresDS(out lstCDSFactor, (int)sRow.IdSytaLia, true, out factorConversion, out escorrentia, metodo);
        }
        else
        {
            return;
        }

        // The quantity is taken to SI units. A second unit divides the quantity only when there is
        // no escorrentia; when escorrentia is present, it divides instead.
        double cantidad = dsa.GetValor(sRow.Cantidad, sRow.IdtCantidad);
        cantidad *= GCUnidades.ConvertirSI(sRow.IduCantidad, 1);
        if (sRow.Idu2Cantidad != null && escorrentia == null)
        {
            cantidad /= GCUnidades.ConvertirSI((short)sRow.Idu2Cantidad, 1);
        }
        if (escorrentia != null)
        {
            cantidad /= GCUnidades.ConvertirSI((short)escorrentia, 1);
        }
        // A second quantity multiplies in only when either divisor exists: a quantity of 3 with a
        // second quantity of 4 gives 12 before allocation.
        if (escorrentia != null || sRow.Idu2Cantidad != null)
        {
            // Tiene escorrentia, puede tener o no tener segunda cantidad
            if (sRow.Cantidad2 != null)
            {
                // Tiene segunda cantidad, multiplico
                cantidad *= dsa.GetValor((double)sRow.Cantidad2, sRow.IdtCantidad2);
                cantidad *= GCUnidades.ConvertirSI((short)sRow.IduCantidad2, 1);
            }
        }
        if (!agregado)
        {
            cantidad *= dsa.GetValor(sRow.Asignacion, sRow.IdtAsignacion) / 100.0;
            cantidad *= GCUnidades.FactorUAaUF(dsa, sRow);
        }
        // Dividing by the factor's own reference unit makes the quantity match the unit in which
        // the factor values are stated.
        cantidad = cantidad / GCUnidades.ConvertirSI(factorConversion, 1);
        foreach (CDSFactor f in lstCDSFactor)
        {
            // One result per factor: a factor of 0.5 and a quantity of 12 give an item of 6.
            auxTotal.Add(new CResultadoItem(metodo, f.Impacto, f.Valor * cantidad));
        }
        lstCDSFactor.Clear();
        // Cost is appended only under the Coste method, after the factor items.
        if (metodo == GEnums.Metodos.Coste)
        {
            CalcularCoste(dsa, this.sRow, agregado, ref auxTotal);
        }
    }

    /// <summary>
    /// The row is treated as non-elemental and non-electric, with interno taken from the row,
    /// unless agregado replaces these flags.
    /// </summary>
    protected virtual void ICalcularImpactos(ref CResultado totales, GEnums.Metodos metodo)
    {
        List<CResultadoItem> auxTotal = new List<CResultadoItem>();
        BaseICalcularImpactos( auxTotal,  metodo);
        CalculosTotalesConAgregados(ref auxTotal, ref totales, metodo, false, sRow.Interno, false);
        auxTotal.Clear();
    }
    /// <summary>
    /// Uses the same quantity scaling as impacts but yields a single value. It returns 0 when there
    /// is no source or either lookup fails.
    /// </summary>
    protected virtual double ICalcularSuelo(GEnums.Metodos metodo)
    {
        double valorFuente = 0;
        short factorConversion;
        short? escorrentia = null;
        if (sRow.IdDataset != null)
        {
            if (!BaseFuentes.Factor.CFactor.GetSuelo(out valorFuente, (int)sRow.IdDataset, false, out factorConversion, out escorrentia, metodo))
            {
                return 0;
            }
        }
        else if (sRow.IdSytaLia != null)
        {
            if (!BaseFuentes.Factor.CFactor.GetSuelo(out valorFuente, (int)sRow.IdSytaLia, true, out factorConversion, out escorrentia, metodo))
            {
                return 0;
            }
        }
        else
        {
            return 0;
        }

        double cantidad = dsa.GetValor(this.sRow.Cantidad, this.sRow.IdtCantidad);
        cantidad *= GCUnidades.ConvertirSI(this.sRow.IduCantidad, 1);
        if (this.sRow.Idu2Cantidad != null && escorrentia == null)
        {
            cantidad /= GCUnidades.ConvertirSI((short)this.sRow.Idu2Cantidad, 1);
        }
        if (escorrentia != null)
        {
            cantidad /= GCUnidades.ConvertirSI((short)escorrentia, 1);
        }
        if (escorrentia != null || this.sRow.Idu2Cantidad != null)
        {
            // Tiene escorrentia, puede tener o no tener segunda cantidad
            if (this.sRow.Cantidad2 != null)
            {
                // Tiene segunda cantidad, multiplico
                cantidad *= dsa.GetValor((double)this.sRow.Cantidad2, sRow.IdtCantidad2);
                cantidad *= GCUnidades.ConvertirSI((short)this.sRow.IduCantidad2, 1);
            }
        }
        if (!agregado)
        {
            cantidad *= dsa.GetValor(this.sRow.Asignacion, this.sRow.IdtAsignacion) / 100.0;
			cantidad *= GCUnidades.FactorUAaUF(dsa, sRow);
        }
        cantidad = cantidad / GCUnidades.ConvertirSI(factorConversion, 1);
        valorFuente *= cantidad;
        return valorFuente;
    }
    /// <summary>
    /// Averages the four 3-bit fields at bits 0, 3, 6 and 12 of Calidad; bits 9–11 are not read.
    /// Fields 2, 3, 1 and 2 give 2.0. The result is then averaged with the source dataset's Dqr, so
    /// a dataset Dqr of 4 gives 3.
    /// </summary>
    protected virtual double ICalcularDQR()
    {
        double dqr = 0;
        dqr = ((this.sRow.Calidad & 7) + ((this.sRow.Calidad >> 3) & 7) + ((this.sRow.Calidad >> 6) & 7) + ((this.sRow.Calidad >> 12) & 7)) / 4.0;
        if (this.sRow.IdDataset != null)
        {
            // If the user datasets cannot be read, nothing is added, yet the result is still
            // halved at the end.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsu) != GEnums.ResultadoBDOnline.Error)
            {
                dqr += dsu.Datasets[(uint)this.sRow.IdDataset].Dqr;
            }
        }
        else if (sRow.IdSytaLia != null)
        {
            dqr += GCFuentes.SytaLia.GetDS.Datasets[(uint)sRow.IdSytaLia].Dqr;
        }
        else
        {
            // A row with no source dataset is averaged with 5.
            dqr += 5;
        }
        dqr /= 2;
        return dqr;
    }
}
