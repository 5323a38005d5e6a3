/*
 * Maps each Metodos value that has a factor table to the dataset Type stored in that table,
 * through a single switch.
 */
using DataSetsBase.Fuentes_Comunes;

namespace GEnums
{
    public static class MetodosExtension
    {
        /// <summary>
        /// Returns a Type, not an instance. It covers the same 24 methods as SetMetodo and
        /// GetMetodo in DatasetsUsuario. Each result equals the type named by the JsonConverter on
        /// the table those methods use for that value, so adding a method means updating both
        /// files.
        /// </summary>
        public static Type GetTipo(this Metodos metodo)
        {
            switch (metodo)
            {
                case Metodos.HuellaHídrica:
                    return typeof(DatasetAgua);
                // CML2001_base and CML2001_nobase both resolve to DatasetCML, matching the single CMLs
                // table they share in DatasetsUsuario.
                case Metodos.CML2001_base:
                    return typeof(DatasetCML);
                case Metodos.CML2001_nobase:
                    return typeof(DatasetCML);
                case Metodos.Coste:
                    return typeof(DatasetCoste);
                case Metodos.EF31:
                    return typeof(DatasetEF31);
                case Metodos.EF31_EN15804:
                    return typeof(DatasetEF31_EN15804);
                case Metodos.EPD_EN15804_Ecoinvent:
                    return typeof(DatasetEPD_EN15804eco);
                case Metodos.ILCD:
                    return typeof(DatasetILCD);
                case Metodos.ILCD_EN15804:
                    return typeof(DatasetILCD_EN15804);
                case Metodos.IPCC2001:
                    return typeof(DatasetIPCC2001);
                case Metodos.IPCC2007:
                    return typeof(DatasetIPCC2007);
                case Metodos.IPCC2013:
                    return typeof(DatasetIPCC2013);
                case Metodos.IPCC2013_cf:
                    return typeof(DatasetIPCC2013cf);
                case Metodos.IPCC2021:
                    return typeof(DatasetIPCC2021);
                case Metodos.IPCC_Ecoinvent:
                    return typeof(DatasetIPCCeco);
                case Metodos.IPCC_OECC:
                    return typeof(DatasetIPCCoecc);
                // ReCiPe maps to the plain DatasetReCiPe, while each ReCiPe_ep variant has its
                // own dataset type.
                case Metodos.ReCiPe:
                    return typeof(DatasetReCiPe);
                case Metodos.ReCiPe_Endpoint:
                    return typeof(DatasetReCiPe_ep);
                case Metodos.ReCiPe_Endpoint_Ecosistema_Agua:
                    return typeof(DatasetReCiPe_ep_ea);
                case Metodos.ReCiPe_Endpoint_Ecosistema_Mar:
                    return typeof(DatasetReCiPe_ep_em);
                case Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre:
                    return typeof(DatasetReCiPe_ep_et);
                case Metodos.ReCiPe_Endpoint_Recursos:
                    return typeof(DatasetReCiPe_ep_r);
                case Metodos.ReCiPe_Endpoint_Salud:
                    return typeof(DatasetReCiPe_ep_s);
                case Metodos.TRACI:
                    return typeof(DatasetTRACI);
                // Any other value throws NotImplementedException; for the same value GetMetodo
                // returns null and SetMetodo changes nothing, so callers handling unknown methods
                // must catch this or check first.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
