/*
 * Wraps one flow row of a dataset, optionally linked to an element through IniciarAgregado. Impact
 * calculation gathers base results into a new local list, then passes it with the totals and the
 * row's Interno flag to CalculosTotalesConAgregados.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using System.Collections.Generic;

namespace BaseElementos.Consumos_energías
{
    public class CConsumoEnergia : CCalculable
    {
        public CConsumoEnergia(DatasetACV dsa, FlujoDataset row) : this(dsa, row, null) { }

        public CConsumoEnergia(DatasetACV dsa, FlujoDataset row, CElemento elemento)
        {
            this.dsa = dsa;

            sRow = row;

            IniciarAgregado(elemento);
        }

        protected override void ICalcularImpactos(ref CResultado totales, Metodos metodo)
        {
            List<CResultadoItem> auxTotal = [];
            BaseICalcularImpactos(auxTotal, metodo);

            CalculosTotalesConAgregados(ref auxTotal, ref totales, metodo, false, sRow.Interno, false);
        }
    }
}
