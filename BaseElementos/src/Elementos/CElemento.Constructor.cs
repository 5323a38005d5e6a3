using CicloVida;
using DataSetsBase;

namespace BaseElementos.Elementos
{
    public partial class CElemento
    {
        /// <summary>
        /// Element box over the row with this id in the study; a generic element has every section.
        /// </summary>
        public CElemento(DatasetACV dsa, bool soloLectura, EventHandler<CEvCicloVidaArgs> ev, ushort id)
        {
            this.dsa = dsa;
            acvSoloLectura = soloLectura;
            eventosCicloVida = ev;
            elementoRow = dsa.Elementos.Find(x => x.Id == id);
            totalImpactos = new();
            btotalImpactos = new bool[24];
            tieneMateriasPrimas = tieneCombustibles = tieneFlujosElementales = tieneAlmacenes = tieneTerreno =
                tieneVehiculos = tieneResiduos = tieneEnergia = tieneProcesos = tieneDocumentos = true;
            RefrescarAgregacion();
        }
    }
}
