using BaseElementos.Elementos;
using CicloVida;
using DataSetsBase;
using System.Collections.Generic;

namespace ElEcoinvent
{
    public partial class CEcoinvent
    {
        /// <summary>
        /// Ecoinvent box over the element row with this id. Its sheet (VEcoinvent) holds the
        /// ecoinvent and aggregated flows, the elemental flows and the documents; the box keeps the
        /// list of the canvas's elements so aggregated flows can reach the boxes they point at.
        /// </summary>
        public CEcoinvent(DatasetACV dsa, bool soloLectura, EventHandler<CEvCicloVidaArgs> ev, ushort id, List<CElemento> elementos)
            : base(dsa, soloLectura, ev, id)
        {
            listaElementos = elementos;
            tieneMateriasPrimas = tieneCombustibles = tieneAlmacenes = tieneTerreno =
                tieneVehiculos = tieneResiduos = tieneEnergia = tieneProcesos = false;
        }
    }
}
