/*
 * Handles entornos (locking, listing, loading, creating, copying, converting and importing) by
 * forwarding each call to GCBaseDatos.Entorno and returning its result unchanged. Bloquear and
 * Desbloquear are separate calls on the same ushort id. Nothing here pairs them, so the caller has
 * to match each lock with its release.
 */
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Ecoinvent;
using GEnums;
using Globales;
using static Globales.CSBaseDatos;
using System.Collections.Generic;

namespace PasarelaBD
{
    public static class CEntornos
    {
        /// <summary>
        /// espera is a byte, so it ranges from 0 to 255; what the number means is settled by
        /// Entorno.Bloquear.
        /// </summary>
        public static bool Bloquear(ushort id_entorno, byte espera)
        {
            return GCBaseDatos.Entorno.Bloquear(id_entorno, espera);
        }

        public static bool Desbloquear(ushort id_entorno)
        {
            return GCBaseDatos.Entorno.Desbloquear(id_entorno);
        }

        /// <summary>
        /// Borrar, Cargar and Nuevo map to SQLBorrar, SQLCargar and SQLNuevo on Entorno, so
        /// searches by name must use the SQL-prefixed members.
        /// </summary>
        public static bool Borrar(ushort id)
        {
            return GCBaseDatos.Entorno.SQLBorrar(id);
        }

        /// <summary>
        /// dt is passed by value, so the callee can add to the caller's list but cannot swap it for
        /// another. soloVisibles goes through as the filter flag.
        /// </summary>
        public static bool LeerLista(List<Entorno> dt, bool soloVisibles)
        {
            return GCBaseDatos.Entorno.LeerLista(dt, soloVisibles);
        }

        public static bool LeerEtiquetas(List<Etiqueta> dt)
        {
            return GCBaseDatos.Entorno.LeerEtiquetas(dt);
        }

        public static bool RenombrarEtiqueta(ushort id, string nombreNuevo)
        {
            return GCBaseDatos.Entorno.RenombrarEtiqueta(id, nombreNuevo);
        }

        public static bool Cargar(ushort idEntorno, ref DatasetACV ds)
        {
            return GCBaseDatos.Entorno.SQLCargar(idEntorno, ref ds);
        }

        /// <summary>
        /// idNuevo is a ref ushort?, so it may start or come back as null, and any new id is
        /// written into the caller's variable.
        /// </summary>
        public static bool Nuevo(ref ushort? idNuevo, bool hc)
        {
            return GCBaseDatos.Entorno.SQLNuevo(ref idNuevo, hc);
        }

        public static bool Activar(List<ushort> acvs)
        {
            return GCBaseDatos.Entorno.Activar(acvs);
        }

        public static bool CancelarEntornosImportadosConError(List<ushort> acvs)
        {
            return GCBaseDatos.Entorno.CancelarEntornosImportadosConError(acvs);
        }

        public static bool ConvertirAHC(ushort id)
        {
            return GCBaseDatos.Entorno.ConvertirAHC(id);
        }

        public static bool ConvertirAV0(ushort id)
        {
            return GCBaseDatos.Entorno.ConvertirAV0(id);
        }

        public static bool CrearCopia(ushort idOrigen, ushort idDestino, string nombre)
        {
            return GCBaseDatos.Entorno.CrearCopia(idOrigen, idDestino, nombre);
        }

        public static bool CrearVersion(ushort idOrigen, ushort idDestino)
        {
            return GCBaseDatos.Entorno.CrearVersion(idOrigen, idDestino);
        }

        public static bool ActualizarEcoinvent(DatasetACV acv)
        {
            return GCBaseDatos.Entorno.ActualizarEcoinvent(acv);
        }

        public static bool Importar(DatasetACV ds)
        {
            return GCBaseDatos.Entorno.Importar(ds);
        }
    }
}
