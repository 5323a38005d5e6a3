/*
 * Queries and loads Ecoinvent data by forwarding to GCBaseDatos.Fuentes.Ecoinvent and its Flujos
 * and Factores members, returning results unchanged. Precargar and Cargar are void, so they give
 * the caller no success value.
 */
using DataSetsBase.Ecoinvent;
using GEnums;
using static Globales.CSBaseDatos;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace PasarelaBD
{
    public static class CFuentes_Ecoinvent
    {
        public static bool TieneEcoinvent()
        {
            return GCBaseDatos.Fuentes.Ecoinvent.TieneEcoinvent();
        }

        /// <summary>
        /// online is out, so it is set whenever the call returns normally, alongside the bool
        /// result.
        /// </summary>
        public static bool TieneEcoinvent(uint version, out bool online)
        {
            return GCBaseDatos.Fuentes.Ecoinvent.TieneEcoinvent(version, out online);
        }

        public static void Precargar(Cache cache)
        {
            GCBaseDatos.Fuentes.Ecoinvent.Precargar(cache);
        }

        public static void Cargar(List<ulong> ids)
        {
            GCBaseDatos.Fuentes.Ecoinvent.Cargar(ids);
        }

        /// <summary>
        /// The filter and the ordering are expression trees, passed on uncompiled together with the
        /// TOrder key type and the ordenDesc flag. The result is the list of matching ulong ids.
        /// </summary>
        public static List<ulong> Eco_FiltrarYOrdenar<TOrder>(uint version, Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>> fwhere, Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, TOrder>> forder, bool ordenDesc)
        {
            return Globales.CSBaseDatos.GCBaseDatos.Fuentes.Ecoinvent.Eco_FiltrarYOrdenar(version, fwhere, forder, ordenDesc);
        }

        public static bool CargarCompuestos(ulong id_dataset)
        {
            return GCBaseDatos.Fuentes.Ecoinvent.Flujos.CargarCompuestos(id_dataset);
        }

        public static bool CargarUPRs(ulong id_dataset)
        {
            return GCBaseDatos.Fuentes.Ecoinvent.Flujos.CargarUPRs(id_dataset);
        }

        /// <summary>
        /// Forwards to Factores.CargarMetodo, with metodo choosing the method, so there is no
        /// member named CargarFactores on the other side.
        /// </summary>
        public static bool CargarFactores(ulong id_dataset, Metodos metodo)
        {
            return GCBaseDatos.Fuentes.Ecoinvent.Factores.CargarMetodo(id_dataset, metodo);
        }

        public static bool ComprobarEnUsoEN15804(List<ulong> idsEcoinvent)
        {
            return GCBaseDatos.Fuentes.Ecoinvent.ComprobarEnUsoEN15804(idsEcoinvent);
        }
    }
}
