/*
 * Builds a calculable element over one FlujoDataset row of a dataset, optionally tied to a parent
 * element.
 */
using DataSetsBase.ACV;
using GEnums;

namespace BaseElementos.Elementos
{
    /// <summary>
    /// CElementasData importante. Basico para usarlo en mas protocolos
    /// </summary>
    public class CElementoCalculo : CCalculable
    {
        /// <summary>
        /// Without a parent element, null is passed on to IniciarAgregado.
        /// </summary>
        public CElementoCalculo(DataSetsBase.DatasetACV dsa, FlujoDataset row)
            : this(dsa, row, null)
        { }

        public CElementoCalculo(DataSetsBase.DatasetACV dsa, FlujoDataset row, CElemento elemento)
        {
            this.dsa = dsa;
            sRow = row;
            IniciarAgregado(elemento);
        }
    }
}
