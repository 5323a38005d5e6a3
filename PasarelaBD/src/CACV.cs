/*
 * Exposes saving, deleting and moving of ACV objects (entornos, elementos, cálculos, dibujos,
 * relaciones and aggregated flows) as static calls. Each call forwards its arguments unchanged to
 * GCBaseDatos.DatasetAire, reached through the static import of Globales.CSBaseDatos, and returns
 * that call's result as is. No method keeps state or checks its input, so nulls and empty lists
 * are handled however DatasetAire handles them. GCBaseDatos is used without a null check, so every
 * call throws if it is null.
 */
using DataSetsBase.ACV;
using GEnums;
using Globales;
using static Globales.CSBaseDatos;
using System.Collections.Generic;
using System.Windows;

namespace PasarelaBD
{
    public static class CACV
    {
        public static bool GuardarElementoEntorno(Entorno etn)
        {
            return GCBaseDatos.DatasetAire.GuardarElementoEntorno(etn);
        }

        /// <summary>
        /// The three lists go in one call. Removals are identified only by ushort id, while new and
        /// updated items travel as full Calculo objects.
        /// </summary>
        public static bool GuardarCalculos(ushort idEntorno, List<ushort> borrados, List<Calculo> nuevos, List<Calculo> actualizados)
        {
            return GCBaseDatos.DatasetAire.GuardarCalculos(idEntorno, borrados, nuevos, actualizados);
        }

        /// <summary>
        /// Positions are System.Windows.Point values keyed by ushort. Unlike MoverElementos, no
        /// idEntorno is passed.
        /// </summary>
        public static bool AñadirElementosYMover(List<Elemento> el, Dictionary<ushort, Point> posiciones)
        {
            return GCBaseDatos.DatasetAire.AñadirElementosYMover(el, posiciones);
        }

        public static bool GuardarElemento(Elemento el)
        {
            return GCBaseDatos.DatasetAire.GuardarElemento(el);
        }

        public static bool BorrarElementos(List<Elemento> el)
        {
            return GCBaseDatos.DatasetAire.BorrarElementos(el);
        }

        public static bool MoverElementos(ushort idEntorno, Dictionary<ushort, Point> posiciones)
        {
            return GCBaseDatos.DatasetAire.MoverElementos(idEntorno, posiciones);
        }

        public static bool GuardarFlujoAgregado(FlujoEcoinventAgregado fl)
        {
            return GCBaseDatos.DatasetAire.GuardarFlujoAgregado(fl);
        }

        public static bool BorrarFlujoAgregado(FlujoEcoinventAgregado fl)
        {
            return GCBaseDatos.DatasetAire.BorrarFlujoAgregado(fl);
        }

        /// <summary>
        /// ids is an out parameter, so DatasetAire assigns it whenever the call returns normally,
        /// whatever the bool says.
        /// </summary>
        public static bool LeerUsadosACV(out List<ulong> ids)
        {
            return GCBaseDatos.DatasetAire.LeerUsadosACV(out ids);
        }

        /// <summary>
        /// Takes the same element list and position map as AñadirElementosYMover, plus the extra
        /// elEco element, all in a single call.
        /// </summary>
        public static bool GuardarElementoEcoinvent(Elemento elEco, List<Elemento> el, Dictionary<ushort, Point> posiciones)
        {
            return GCBaseDatos.DatasetAire.GuardarElementoEcoinvent(elEco, el, posiciones);
        }

        public static bool GuardarDibujo(Dibujo dib)
        {
            return GCBaseDatos.DatasetAire.GuardarDibujo(dib);
        }

        public static bool BorrarDibujo(Dibujo dib)
        {
            return GCBaseDatos.DatasetAire.BorrarDibujo(dib);
        }

        public static bool GuardarRelacion(Relacion rel)
        {
            return GCBaseDatos.DatasetAire.GuardarRelacion(rel);
        }

        public static bool BorrarRelacion(Relacion rel)
        {
            return GCBaseDatos.DatasetAire.BorrarRelacion(rel);
        }

        /// <summary>
        /// The changes are typed as the ISeccionElemento interface, so any implementing type can be
        /// mixed in one list.
        /// </summary>
        public static bool Reemplazar(List<ISeccionElemento> cambios)
        {
            return GCBaseDatos.DatasetAire.Reemplazar(cambios);
        }
    }
}
