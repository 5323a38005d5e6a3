/*
 * Small contracts for saving a section into an element or an environment, checking dataset state,
 * and assigning or clearing a life cycle by id.
 */
using DataSetsBase.ACV;

#nullable disable

namespace BaseElementos
{
    public interface IBGuardable
    {
        bool GuardarDataset(Elemento elemento);
    }

    public interface IComprobable
    {
        void ComprobarEstadoDatasets();
    }

    public interface IEtnGuardable
    {
        public bool GuardarDataset(Entorno entorno);
    }

    public interface IReasignable
    {
        void AsignarCicloVida(ushort id);
        void DesasignarCicloVida();
    }
}
