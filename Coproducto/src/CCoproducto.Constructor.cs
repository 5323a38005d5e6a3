using System.Collections.Generic;
using BaseElementos.Elementos;
using CicloVida;
using DataSetsBase;

namespace Coproducto;

public partial class CCoproducto
{
    /// <summary>
    /// Coproduct box over the element row with this id. It has no flows of its own: its sheet holds
    /// the allocation and the documents, and it keeps the canvas's element list to reach the boxes
    /// upstream of it.
    /// </summary>
    public CCoproducto(DatasetACV dsa, bool soloLectura, EventHandler<CEvCicloVidaArgs> ev, ushort id,
        List<CElemento> elementos)
        : base(dsa, soloLectura, ev, id)
    {
        listaElementos = elementos;
        tieneMateriasPrimas = tieneCombustibles = tieneFlujosElementales = tieneAlmacenes = tieneTerreno =
            tieneVehiculos = tieneResiduos = tieneEnergia = tieneProcesos = false;
    }
}
