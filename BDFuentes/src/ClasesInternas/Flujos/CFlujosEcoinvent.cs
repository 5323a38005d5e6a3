using PasarelaBD;
using DataSetsBase;
using DataSetsBase.Ecoinvent;
using GMsj;
using System.Collections.Generic;

namespace BDFuentes.ClasesInternas.Flujos
{
    public class CFlujosEcoinvent
    {
        private readonly CEcoinvent Base;

        internal CFlujosEcoinvent(CEcoinvent Base) { this.Base = Base; }

        /// <summary>
        /// Carga los UPRs necesarios.
        /// </summary>
        /// <param name="id">ID del flujo del cual obtener los UPRs.</param>
        /// <returns></returns>
        public bool GetUPRs(ulong id, ref List<UPR> dt)
        {
            if (CFuentes_Ecoinvent.CargarUPRs(id))
            {
                dt = Base.GetCache().Flujos[id].UPRs;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Carga los Compuestos necesarios.
        /// </summary>
        /// <param name="id">ID del flujo del cual obtener los Compuestos.</param>
        /// <returns></returns>
        public bool GetCompuestos(ulong id, ref List<Compuesto> lsCompuestos)
        {
            if (CFuentes_Ecoinvent.CargarCompuestos(id))
            {
                lsCompuestos = Base.GetCache().Flujos[id].Compuestos;
                return true;
            }
            return false;
        }
    }
}
