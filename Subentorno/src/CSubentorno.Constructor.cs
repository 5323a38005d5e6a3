using BaseElementos.Elementos;
using CicloVida;
using DataSetsBase;

namespace Subentorno;

public partial class CSubentorno
{
    /// <summary>
    /// Sub-study box over the element row with this id. It has no flows of its own: its totals are
    /// those of the study it points at, computed on cicloVacio, an empty life cycle that is
    /// assigned that study for each calculation.
    /// </summary>
    public CSubentorno(DatasetACV dsa, bool soloLectura, EventHandler<CEvCicloVidaArgs> ev, ushort id, object cicloVacio)
        : base(dsa, soloLectura, ev, id)
    {
        this.cicloVacio = cicloVacio;
        tieneMateriasPrimas = tieneCombustibles = tieneFlujosElementales = tieneAlmacenes = tieneTerreno =
            tieneVehiculos = tieneResiduos = tieneEnergia = tieneProcesos = false;
    }
}
