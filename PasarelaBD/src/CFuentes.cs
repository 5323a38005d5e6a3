/*
 * Forwards data-source operations to GCBaseDatos.Fuentes, grouped in nested static classes.
 * Datasets covers creating, deleting, renaming, saving and duplicating; Factores and Flujos cover
 * cache set-up and composition. Each method returns the callee's result unchanged and holds no
 * state.
 */
using DataSetsBase;
using DataSetsBase.Fuentes;
using GEnums;
using Globales;
using static Globales.CSBaseDatos;
using System.Collections.Generic;

namespace PasarelaBD
{
    public static class CFuentes
    {
        /// <summary>
        /// cache is ref, so Fuentes.IniciarCache may replace the caller's DatasetsUsuario instance
        /// rather than only fill it.
        /// </summary>
        public static bool IniciarCache(ref DatasetsUsuario cache)
        {
            return GCBaseDatos.Fuentes.IniciarCache(ref cache);
        }

        public static ResultadoBDOnline LeerDatasetsUsuario()
        {
            return GCBaseDatos.Fuentes.LeerDatasetsUsuario();
        }

        public static class Datasets
        {
            /// <summary>
            /// dsNuevo is out, so it is assigned whenever the call returns normally, even when the
            /// result is false.
            /// </summary>
            public static bool Crear1(TipoSeccion tabla, TipoFuente tipo, string nombreNuevo, out Dataset dsNuevo)
            {
                return GCBaseDatos.Fuentes.Crear1(tabla, tipo, nombreNuevo, out dsNuevo);
            }

            public static bool Borrar(List<uint> ids)
            {
                return GCBaseDatos.Fuentes.Borrar(ids);
            }

            public static bool RenombrarCategoria(string antiguo, string nuevo)
            {
                return GCBaseDatos.Fuentes.RenombrarCategoria(antiguo, nuevo);
            }

            public static bool RenombrarFuente(string antiguo, string nuevo)
            {
                return GCBaseDatos.Fuentes.RenombrarFuente(antiguo, nuevo);
            }

            public static bool RenombrarUbicacion(string antiguo, string nuevo)
            {
                return GCBaseDatos.Fuentes.RenombrarUbicacion(antiguo, nuevo);
            }

            public static bool Guardar(Dataset dsGuardar, List<string> categorias)
            {
                return GCBaseDatos.Fuentes.Guardar(dsGuardar, categorias);
            }

            public static bool Duplicar(DatasetsUsuario nuevo)
            {
                return GCBaseDatos.Fuentes.Duplicar(nuevo);
            }

            /// <summary>
            /// Unlike the rest of Datasets, this goes to GCBaseDatos.DatasetAire. The nullable bool
            /// is returned as is, so all three of its states reach the caller.
            /// </summary>
            public static bool? DatasetTieneReferencias(uint id)
            {
                return GCBaseDatos.DatasetAire.DatasetTieneReferencias(id);
            }
        }

        public static class Factores
        {
            public static bool IniciarCache()
            {
                return GCBaseDatos.Fuentes.Factores.IniciarCache();
            }
        }

        public static class Flujos
        {
            public static bool IniciarCache()
            {
                return GCBaseDatos.Fuentes.Flujos.IniciarCache();
            }

            /// <summary>
            /// Although nested in Flujos, this calls GCBaseDatos.Fuentes.GuardarComposicion
            /// directly rather than a member of Fuentes.Flujos.
            /// </summary>
            public static bool GuardarComposicion(DatasetsUsuario datosNuevos)
            {
                return GCBaseDatos.Fuentes.GuardarComposicion(datosNuevos);
            }
        }
    }
}
