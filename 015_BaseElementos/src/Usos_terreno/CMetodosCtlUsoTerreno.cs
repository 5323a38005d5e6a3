using BaseElementos.Elementos;
using ComplementosInterfaz;
using Globales;

namespace BaseElementos.Usos_terreno
{


    internal partial class CMetodosCtlUsoTerreno : CtlMetodosComunes<FlujoDatasetDS>
    {
        ComboUnidad az;

        /// <summary>
        /// Besides the base handling, loads the unit combo from the selected source's second "para"
        /// unit when it has one.
        /// </summary>
        protected override void CBFuenteSeleccionada()
        {
            base.CBFuenteSeleccionada();

            // Nothing is done when no source is selected or it defines no second unit.
            if (cbFuente.GetValorActual() != null)
                if (cbFuente.GetValorActual().IdUnidadPara2.HasValue)
                {
                    // Fija1 is set before Cargar so the load uses that unit type.
                    az.Fija1 = TipoUnidad.son;
                    az.Cargar((uint)cbFuente.GetValorActual().IdUnidadPara2);
                }

          
        }
    }

}
