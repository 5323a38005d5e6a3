/*
 * Imports datasets into the current user's dataset store, settles name clashes and rewrites every
 * id reference to the ids used in that store. Importar runs a fixed sequence: fuel datasets are
 * resolved first, vehicle fuel references are remapped, the remaining datasets are resolved,
 * composition rows (UPRs) are remapped, and finally each dataset's content is written. All steps
 * share one list of (original id, new id, action) tuples, and ReemplazarMapaFuentesEnEntorno takes
 * the same list to rewrite references inside DatasetACV elements. When creating or saving fails,
 * the datasets created so far are deleted and false is returned.
 */
using BDFuentes;
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using Microsoft.EntityFrameworkCore;
using Sesion;
using System;
using System.Collections.Generic;
using System.IO.Packaging;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace ImportarExportar
{
    internal static class CImportarFuentes
    {
        /// <summary>
        /// Ignorar keeps the existing dataset and maps to it, Reemplazar overwrites the existing
        /// dataset, Añadir creates a copy under an "@"-prefixed name, and Nueva marks a dataset
        /// with no name clash.
        /// </summary>
        public enum TipoAccion { Ignorar, Reemplazar, Añadir, Nueva };
        public static bool Importar(Window wnd, DatasetsUsuario datos, List<(UInt32 original, UInt32 nuevo, TipoAccion accion)> mapaFuentes)
        {
            // Passed by reference to both passes, so a remembered choice made while resolving
            // fuels also applies to every later clash.
            TipoAccion? accionATodos = null;
            if (!LeerFuente(wnd, ref accionATodos, datos, mapaFuentes, true))
                return false;
            // Runs after the fuel pass, so each imported fuel id already has a map entry and
            // vehicle datasets carry target-store fuel ids when they are saved.
            ReemplazarMapaCombustibleEnVehiculo(datos, mapaFuentes);
            if (!LeerFuente(wnd, ref accionATodos, datos, mapaFuentes, false))
                return false;
            // Runs after both passes, so every dataset id has its target id; the rewritten IdPadre
            // is what GuardarBD uses to pick each dataset's rows.
            ReemplazarMapaEnUPR(datos, mapaFuentes);
            if (!GuardarBD(datos, mapaFuentes))
                return false;
            return true;
        }

        /// <summary>
        /// Handles one group: fuel datasets when combustible is true, all others otherwise. The
        /// first loop picks an action per dataset, and the second loop renames, creates and records
        /// map entries; acciones and nuevoIds are read by index i, so both loops must apply the
        /// same filter.
        /// </summary>
        private static bool LeerFuente(Window wnd, ref TipoAccion? accionATodos, DatasetsUsuario datos, List<(UInt32 original, UInt32 nuevo, TipoAccion accion)> mapa, bool combustible)
        {
            DatasetsUsuario datosUsuarioProcesar;
            // Snapshot of the existing datasets used for name matching; a read failure here
            // returns false without deleting anything.
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out datosUsuarioProcesar) == GEnums.ResultadoBDOnline.Error)
                return false;
            List<UInt32?> nuevoIds = new List<uint?>();
            List<TipoAccion> acciones = new List<TipoAccion>();
            foreach (var x in datos.Datasets.Select(x => x.Value))
            {
                if ((combustible && x.Seccion != GEnums.TipoSeccion.Combustible) ||
                    (combustible == false && x.Seccion == GEnums.TipoSeccion.Combustible))
                    continue;
                // Only the first dataset whose name matches through EsIgual is used.
                var coincide = datosUsuarioProcesar.Datasets.Select(y => y.Value).FirstOrDefault(y => y.Nombre.EsIgual(x.Nombre));
                if (coincide != null)
                {
                    var accion = accionATodos ?? TipoAccion.Añadir;
                    // When the sections or units do not match, the dataset is always added under a
                    // new name and the user is never asked.
                    if (!ComprobarUnidades(x, coincide))
                        accion = TipoAccion.Añadir;
                    else if (accionATodos == null)
                    {
                        // The window is reached through its Dispatcher and hidden while the modal
                        // question is open, then shown again.
                        wnd.Dispatcher.Invoke(wnd.Hide);
                        VMsgImportarFuentes msg = new VMsgImportarFuentes(coincide.Seccion, x.Nombre) { Owner = Application.Current.MainWindow };
                        msg.ShowDialog();
                        wnd.Dispatcher.Invoke(wnd.Show);
                        accion = msg.GetRespuesta();
                        if (msg.GetMemorizar())
                            accionATodos = accion;
                    }
                    acciones.Add(accion);
                    nuevoIds.Add(coincide.Id);
                }
                else
                {
                    // A dataset with no clash gets a null id, which is never read because Nueva
                    // goes to the creating branch.
                    acciones.Add(TipoAccion.Nueva);
                    nuevoIds.Add(null);
                }
            }
            int i = 0;
            foreach (var x in datos.Datasets.Select(x => x.Value))
            {
                if ((combustible && x.Seccion != GEnums.TipoSeccion.Combustible) ||
                    (combustible == false && x.Seccion == GEnums.TipoSeccion.Combustible))
                    continue;
                var accion = acciones[i];
                var nuevoId = nuevoIds[i];
                //Darle un nombre al no haber duplicado que tenga @ delante.
                if (accion == TipoAccion.Añadir)
                {
                    // Example: "Diesel" becomes "@Diesel"; if "@Diesel" is in the snapshot too,
                    // the loop gives "@@Diesel", each step cut to 255 characters.
                    var nombreNuevo = "@" + x.Nombre;
                    if (nombreNuevo.Length > 255)
                        nombreNuevo = nombreNuevo.Substring(0, 255);
                    // Names are checked against the snapshot read at the start of this call.
                    while (datosUsuarioProcesar.Datasets.Any(x => x.Value.Nombre.EsIgual(nombreNuevo)))
                    {
                        nombreNuevo = "@" + nombreNuevo;
                        if (nombreNuevo.Length > 255)
                            nombreNuevo = nombreNuevo.Substring(0, 255);
                    }
                    x.Nombre = nombreNuevo;
                }
                switch (accion)
                {
                    case TipoAccion.Ignorar:
                        // Ignorar and Reemplazar can only be chosen in the matched branch, so
                        // nuevoId has a value here.
                        mapa.Add((x.Id, nuevoId.Value, TipoAccion.Ignorar));
                        break;
                    case TipoAccion.Reemplazar:
                        mapa.Add((x.Id, nuevoId.Value, TipoAccion.Reemplazar));
                        break;
                    // Añadir and Nueva both create a dataset and are recorded as Añadir, so
                    // BorrarNuevasBD treats both as created ones.
                    default:
                        {
                            UInt32 lastId = 0;
                            if (Globales.Fuentes.GCFuentes.Usuario.Datasets.Crear(x.Seccion, x.Tipo, x.Nombre, out lastId) == false)
                            {
                                // The map is shared across passes, so this also deletes datasets
                                // created by the earlier fuel pass.
                                BorrarNuevasBD(mapa);
                                return false;
                            }
                            mapa.Add((x.Id, lastId, TipoAccion.Añadir));
                            break;
                        }
                }          
                i++;
            }
            return true;
        }

        /// <summary>
        /// Returns false when the imported and existing datasets cannot share data: datasets of
        /// different sections, transport datasets that differ in per-passenger vs per-tonne basis,
        /// or units whose SI base differs. A missing second unit only matches another missing one.
        /// </summary>
        private static bool ComprobarUnidades(Dataset importada, Dataset destino)
        {
            if (importada.Seccion != destino.Seccion)
                return false;
            // Sections are equal at this point, so both datasets are vehicles and both Vehiculo_FK
            // values are assumed present.
            if (destino.Seccion == GEnums.TipoSeccion.Vehiculo &&
               importada.Vehiculo_FK!.PorPasajero != destino.Vehiculo_FK!.PorPasajero)
                return false; //No pueden convertirse vehículos de tonelada/Km a pasajero/Km.
            var impU = Globales.Unidades.GCUnidades.GetIdUnidadSI(importada.IdUnidadPara);
            var impU2 = importada.IdUnidadPara2 != null ? Globales.Unidades.GCUnidades.GetIdUnidadSI(importada.IdUnidadPara2.Value) : (null as int?);
            var dU = Globales.Unidades.GCUnidades.GetIdUnidadSI(destino.IdUnidadPara);
            var dU2 = destino.IdUnidadPara2 != null ? Globales.Unidades.GCUnidades.GetIdUnidadSI(destino.IdUnidadPara2.Value) : (null as int?);
            if (impU != dU)
                return false;
            if ((impU2 ?? -1) != (dU2 ?? -1))
                return false;
            return true;
        }

        private static void ReemplazarMapaCombustibleEnVehiculo(DatasetsUsuario datos, List<(UInt32 original, UInt32 nuevo, TipoAccion accion)> mapa)
        {
            foreach (var ds in datos.Datasets)
            {
                foreach (var x in mapa)
                {
                    // The break stops after the first matching entry, so a new id that equals
                    // another entry's original is not remapped a second time.
                    if (ds.Value.Seccion == GEnums.TipoSeccion.Vehiculo && 
                        ds.Value.Vehiculo_FK!.IdCombustible != null && 
                        ds.Value.Vehiculo_FK.IdCombustible == x.original)
                    {
                        ds.Value.Vehiculo_FK.IdCombustible = x.nuevo;
                        break;
                    }
                }
            }
        }

        private static void ReemplazarMapaEnUPR(DatasetsUsuario datos, List<(UInt32 original, UInt32 nuevo, TipoAccion accion)> mapa)
        {
            // Only user-dataset rows have their referenced dataset remapped; the owning IdPadre is
            // remapped for every row.
            foreach (var x in datos.Flujos.UPRs)
            {
                if (x.Tipo == GEnums.TipoFlujo.DatasetUsuario &&
                    x.IdDataset != null)
                {
                    foreach (var y in mapa)
                    {
                        if (x.IdDataset == y.original)
                        {
                            x.IdDataset = y.nuevo;
                            break;
                        }
                    }
                }
                foreach (var y in mapa)
                {
                    if (x.IdPadre == y.original)
                    {
                        x.IdPadre = y.nuevo;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Only entries recorded as Añadir are deleted; datasets hit by Reemplazar keep any content
        /// already saved.
        /// </summary>
        private static void BorrarNuevasBD(List<(UInt32 original, UInt32 nuevo, TipoAccion accion)> mapa)
        {
            List<UInt32> ids = new List<uint>();
            foreach (var x in mapa)
                if (x.accion == TipoAccion.Añadir)
                    ids.Add(x.nuevo);
            Globales.Fuentes.GCFuentes.Usuario.Datasets.Borrar(ids);
        }
        /// <summary>
        /// Writes each dataset's fields and composition to its target id, skipping Ignorar entries,
        /// and deletes created datasets on the first failure.
        /// </summary>
        private static bool GuardarBD(DatasetsUsuario datos, List<(UInt32 original, UInt32 nuevo, TipoAccion accion)> mapaFuentes)
        {
            DatasetsUsuario datosUsuarioProcesar;
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out datosUsuarioProcesar) == GEnums.ResultadoBDOnline.Error)
            {
                BorrarNuevasBD(mapaFuentes);
                return false;
            }
            foreach (var ds in datos.Datasets.Select(x => x.Value))
            {
                // First throws when no entry exists; each imported dataset gets one from the fuel
                // or non-fuel pass.
                var tupla = mapaFuentes.First(x => x.original == ds.Id);
                if (tupla.accion == TipoAccion.Ignorar)
                    continue;
                // Category ids are turned into names, and a name reached through several category
                // links is added once.
                List<string> categorias = new List<string>();
                if (ds.DatasetCategorias_FK != null)
                {
                    foreach (var cat in ds.DatasetCategorias_FK)
                    {
                        if (!categorias.Contains(datos.Categorias[cat.IdCategoria].Nombre))
                            categorias.Add(datos.Categorias[cat.IdCategoria].Nombre);
                    }
                }
                if (ds.Seccion == GEnums.TipoSeccion.Vehiculo)
                {
                    // Vehicle datasets use the overload that carries fuel, consumption and
                    // per-passenger data instead of a second unit.
                    if (Globales.Fuentes.GCFuentes.Usuario.Datasets.Guardar(tupla.nuevo, ds.Nombre, ds.Descripcion, ds.Fuente, ds.Ubicacion, categorias, ds.FechaInicio, ds.FechaFin, ds.IdUnidadPara, ds.Vehiculo_FK.IdCombustible, ds.Vehiculo_FK.IdCombustibleSF, ds.Vehiculo_FK.Consumo, ds.Vehiculo_FK.IduConsumo, ds.Vehiculo_FK.PorPasajero, ds.Vehiculo_FK.Aereo) == false)
                    {
                        BorrarNuevasBD(mapaFuentes);
                        return false;
                    }
                }
                else if (Globales.Fuentes.GCFuentes.Usuario.Datasets.Guardar(tupla.nuevo, ds.Nombre, ds.Descripcion, ds.Fuente, ds.Ubicacion, categorias, ds.FechaInicio, ds.FechaFin, ds.IdUnidadPara, ds.IdUnidadPara2) == false)
                {
                    BorrarNuevasBD(mapaFuentes);
                    return false;
                }
                List<BDFuentes.ModelosFlujos.UPR> upr = new List<BDFuentes.ModelosFlujos.UPR>();
                foreach (var x in datos.Flujos.UPRs)
                {
                    // IdPadre was already rewritten by ReemplazarMapaEnUPR, so it is compared with
                    // the target id.
                    if (x.IdPadre == tupla.nuevo)
                    {
                        upr.Add(new BDFuentes.ModelosFlujos.UPR
                        {
                            Id = x.Id,
                            IdPadre = x.IdPadre,
                            Tipo = x.Tipo,
                            IdCompuesto = x.IdCompuesto,
                            IdDataset = x.IdDataset,
                            IdEcoinvent = x.IdEcoinvent,
                            IdFantasma = x.IdFantasma,
                            IdSytaLia = x.IdSytaLia,
                            Cantidad = x.Cantidad,
                            IduCantidad = x.IduCantidad,
                            IduCantidad2 = x.IduCantidad2,
                            Calidad = x.Calidad
                        });
                    }
                }               
                // The composition is saved even when no rows match, and the saved set is the
                // copied list.
                if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GuardarComposicion(tupla.nuevo, upr) == false)
                {
                    BorrarNuevasBD(mapaFuentes);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rewrites each flow's IdDataset to its target id, stopping at the first matching map
        /// entry so ids are not remapped twice.
        /// </summary>
        public static void ReemplazarMapaFuentesEnEntorno(List<DatasetACV> entornos, List<(UInt32 original, UInt32 nuevo, TipoAccion accion)> mapaFuentes)
        {
            foreach (var z in entornos)
            {
                foreach (var x in z.Elementos)
                {
                    if (x.FlujoDatasetFK != null)
                    {
                        foreach (var y in x.FlujoDatasetFK)
                        {
                            foreach (var a in mapaFuentes)
                            {
                                if (y.IdDataset == a.original)
                                {
                                    y.IdDataset = a.nuevo;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
