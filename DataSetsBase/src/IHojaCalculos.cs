/*
 * Exposes a calculation sheet's DatasetACV, its read-only flag and its CicloVida event handler.
 */
using CEvCicloVidaArgs = CicloVida.CEvCicloVidaArgs;

namespace DataSetsBase;

public interface IHojaCalculos {
    public DatasetACV GetDataSetAire();

    public bool GetSoloLectura();

    public EventHandler<CEvCicloVidaArgs> GetEvCicloVida();
}
