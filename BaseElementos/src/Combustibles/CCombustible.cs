using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using System.Collections.Generic;

namespace BaseElementos.Combustibles;

/// <summary>
/// Burnt methane zeroes the climate value; otherwise the value passed in is left unchanged.
/// </summary>
public class CCombustibleClima
{
    internal static void CalcularClima(Combustible climaRow, ref double totalClima)
    {
        if (climaRow.CombustionMetano)
        {
            totalClima = 0;
        }
    }
}

/// <summary>
/// Clase para gestionar los cálculos relacionados con la sección de combustibles.
/// </summary>
public class CCombustible: CCalculable
{
    #region Atributos globales
    private readonly Combustible ccRow;
    #endregion Atributos globales

    #region Constructors
    public CCombustible(DatasetACV dsa, FlujoDataset row) : this(dsa,row,null)
    {
    }
    public CCombustible(DatasetACV dsa, FlujoDataset row, CElemento elemento)
    {
        this.dsa = dsa;
        sRow = row;
        ccRow = sRow.CombustibleFK;
        IniciarAgregado(elemento);
    }
    #endregion Constructors

    #region Métodos generales
    /// <summary>
    /// Computes every impact first, then zeroes only the climate entries for burnt methane before
    /// totals and aggregates are added.
    /// </summary>
    protected override void ICalcularImpactos(ref CResultado totales, Metodos metodo)
    {
        List<CResultadoItem> listado = [];

        // Cogemos todos los id de impacto y metodos con los que vamos a ir calculando
        BaseICalcularImpactos(listado, metodo);

        // Llamamos a nuestro método de clima
        foreach (CResultadoItem item in listado)
        {
            if (item.impacto == TipoImpacto.clima)
            {
                CCombustibleClima.CalcularClima(ccRow, ref item.valor);
            }
        }
        // Passes the flow's Interno flag, so internal fuel flows are summed through the aggregate
        // rules.
        CalculosTotalesConAgregados(ref listado, ref totales, metodo, false, sRow.Interno, false);
    }

    protected override double ICalcularSuelo(Metodos metodo)
    {
        double total = base.ICalcularSuelo(metodo);

        //Cálculo clima
        double clima = 1;
        CCombustibleClima.CalcularClima(ccRow, ref clima);

        return total*clima;
    }
    #endregion Métodos generales
}
