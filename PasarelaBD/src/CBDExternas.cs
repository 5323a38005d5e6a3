/*
 * Forwards external-database calls to GCBaseDatos.BDExternas and returns each result unchanged;
 * ReiniciarBD and CerrarBD both take a uint version.
 */
using Globales;
using static Globales.CSBaseDatos;
using System.Collections.Generic;

namespace PasarelaBD
{
    public static class CBDExternas
    {
        public static bool ReiniciarBD(uint version)
        {
            return GCBaseDatos.BDExternas.ReiniciarBD(version);
        }

        public static void CerrarBD(uint version)
        {
            GCBaseDatos.BDExternas.CerrarBD(version);
        }

        /// <summary>
        /// dt is passed by ref, so BDExternas may fill the caller's list or replace it with
        /// another.
        /// </summary>
        public static bool GetIdsVacios(ref List<uint> dt)
        {
            return GCBaseDatos.BDExternas.GetIdsVacios(ref dt);
        }

        public static bool GuardarCompuestos(uint idBase, List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto> compuestos)
        {
            return GCBaseDatos.BDExternas.GuardarCompuestos(idBase, compuestos);
        }
    }
}
