/*
 * Wraps the gateway's dataset operations for the selected user database. Create, delete, rename
 * and save pass straight through to PasarelaBD.CFuentes.Datasets. DuplicarFilas and
 * TieneReferencias first load the user datasets through the CFuentes instance given to the
 * constructor. DuplicarFilas builds every copy, with its categories, compounds, UPRs and impact
 * rows, in a separate DatasetsUsuario and sends that batch in a single Duplicar call.
 * TieneReferencias checks references in memory first and only then asks the database.
 */
using DataSetsBase;
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using static Globales.Fuentes;
using GMsj;
using System;
using System.Collections.Generic;
using System.Linq;
using Traductor;

namespace BDFuentes.ClasesInternas
{
    /// <summary>
    /// Clase para utilizar las tablas de datasets de usuario seleccionado
    /// </summary>
    public class CDatasetUsuario
    {
        /// <summary>
        /// Supplies the user datasets that DuplicarFilas and TieneReferencias read; it is set once,
        /// in the constructor.
        /// </summary>
        private readonly CFuentes fuentes;
        internal CDatasetUsuario(CFuentes fuentes)
        {
            this.fuentes = fuentes;
        }

        /// <summary>
        /// Crea un dataset. Actualiza selección.
        /// </summary>
        /// <returns></returns>
        public bool Crear(TipoSeccion tabla, TipoFuente tipo, string nombreNueva, out uint idNueva)
        {
            // On success the out parameter takes the id of the dataset the gateway created.
            if (PasarelaBD.CFuentes.Datasets.Crear1(tabla, tipo, nombreNueva, out Dataset newDS))
            {
                idNueva = newDS.Id;
                return true;
            }
            // uint.MaxValue is the value handed back when creation fails, so callers must check
            // the bool before using idNueva.
            idNueva = uint.MaxValue;
            return false;
        }

        public bool Borrar(List<uint> ids) => PasarelaBD.CFuentes.Datasets.Borrar(ids);

        /// <summary>
        /// These three rename calls pass the old and new text to the gateway unchanged; no checks
        /// are made here.
        /// </summary>
        public bool RenombrarCategoria(string antiguo, string nuevo) => PasarelaBD.CFuentes.Datasets.RenombrarCategoria(antiguo, nuevo);

        public bool RenombrarFuente(string antiguo, string nuevo) => PasarelaBD.CFuentes.Datasets.RenombrarFuente(antiguo, nuevo);

        public bool RenombrarUbicacion(string antiguo, string nuevo) => PasarelaBD.CFuentes.Datasets.RenombrarUbicacion(antiguo, nuevo);

        /// <summary>
        /// This overload fills IdUnidadPara2 from idu_duracion and leaves Vehiculo_FK unset; the
        /// categories go to the gateway as names, beside the row.
        /// </summary>
        public bool Guardar(uint id, string nombre, string descripcion, string fuente, string ubicacion, List<string> categorias, DateTime? fechaInicio, DateTime? fechafin, short idu_para, short? idu_duracion)
        {
            return PasarelaBD.CFuentes.Datasets.Guardar(new Dataset()
            {
                Id = id,
                Nombre = nombre,
                Descripcion = descripcion,
                Fuente = fuente,
                Ubicacion = ubicacion,
                FechaInicio = fechaInicio,
                FechaFin = fechafin,
                IdUnidadPara = idu_para,
                IdUnidadPara2 = idu_duracion
            }, categorias);
        }

        /// <summary>
        /// This overload builds the vehicle row from the fuel, consumption and flag arguments and
        /// does not set IdUnidadPara2.
        /// </summary>
        public bool Guardar(uint id, string nombre, string descripcion, string fuente, string ubicacion, List<string> categorias, DateTime? fechaInicio, DateTime? fechafin, short idu_para, uint? idCombustible, uint? idCombustibleSF, double? consumo, short? idu_consumo, bool porPasajero, bool aereo)
        {
            return PasarelaBD.CFuentes.Datasets.Guardar(new Dataset()
            {
                Id = id,
                Nombre = nombre,
                Descripcion = descripcion,
                Fuente = fuente,
                Ubicacion = ubicacion,
                FechaInicio = fechaInicio,
                FechaFin = fechafin,
                IdUnidadPara = idu_para,
                Vehiculo_FK = new DatasetVehiculo()
                {
                    Aereo = aereo,
                    PorPasajero = porPasajero,
                    IdCombustible = idCombustible,
                    IdCombustibleSF = idCombustibleSF,
                    Consumo = consumo,
                    IduConsumo = idu_consumo
                }
            }, categorias);
        }

        /// <summary>
        /// Duplica los datasets con los ids especificados
        /// </summary>
        /// <param name="ids">IDs de datasets que se quieren duplicar</param>
        /// <returns></returns>
        public bool DuplicarFilas(List<uint> ids)
        {
            // An empty list counts as success and touches no data.
            if (ids.Count == 0)
            {
                return true;
            }
            // If the user datasets cannot be loaded, nothing is duplicated.
            if (fuentes.GetDatasetsUsuario(out DatasetsUsuario dsu) == ResultadoBDOnline.Error)
            {
                return false;
            }
            // Collects every new row of this call, so the whole batch reaches the gateway in one
            // Duplicar call.
            DatasetsUsuario nuevo = new DatasetsUsuario();
            foreach (uint id in ids)
            {
                // Ids that are not among the user datasets are skipped without any error.
                if (dsu.Datasets.ExisteId(id))
                {
                    // Looks for the lowest id from 1 that is free in both the stored datasets and
                    // this batch. For example, with stored ids 1, 2 and 4, a two-id request gives
                    // copies 3 and 5.
                    uint nuevoId = 1;
                    for (; nuevoId <= uint.MaxValue; nuevoId++)
                    {
                        if (!dsu.Datasets.ExisteId(nuevoId) && !nuevo.Datasets.ExisteId(nuevoId))
                        {
                            break;
                        }
                    }

                    Dataset d = dsu.Datasets[id];
                    string nombre = dsu.Datasets[id].Nombre;
                    // The localized "- Copy" suffix is added, and long names are first cut by the
                    // suffix length plus four characters, with "..." put before the suffix.
                    if (nombre.Length + ResC.Cadena("- Copy").Length > 255)
                    {
                        nombre = nombre.Substring(0, nombre.Length - ResC.Cadena("- Copy").Length - 4) + "..." + ResC.Cadena("- Copy");
                    }
                    else
                    {
                        nombre += ResC.Cadena("- Copy");
                    }
                    // The copy takes the source's section, type, texts, units, dates and Dqr, gets
                    // a new vehicle row with the new id when the source has one, and is always
                    // marked not obsolete.
                    nuevo.Datasets.Añadir(nuevoId, new Dataset()
                    {
                        Id = nuevoId,
                        Seccion = d.Seccion,
                        Tipo = d.Tipo,
                        Nombre = nombre,
                        Descripcion = d.Descripcion,
                        Fuente = d.Fuente,
                        Ubicacion = d.Ubicacion,
                        IdUnidadPara = d.IdUnidadPara,
                        IdUnidadPara2 = d.IdUnidadPara2,
                        FechaInicio = d.FechaInicio,
                        FechaFin = d.FechaFin,
                        Dqr = d.Dqr,
                        Obsoleto = false,
                        Vehiculo_FK = d.Vehiculo_FK != null ? new DatasetVehiculo()
                        {

                            Id = nuevoId,
                            Aereo = d.Vehiculo_FK.Aereo,
                            PorPasajero = d.Vehiculo_FK.PorPasajero,
                            Consumo = d.Vehiculo_FK.Consumo,
                            IdCombustible = d.Vehiculo_FK.IdCombustible,
                            IdCombustibleSF = d.Vehiculo_FK.IdCombustibleSF,
                            IduConsumo = d.Vehiculo_FK.IduConsumo
                        } : null
                    });

                    // Category links keep the same category ids and point to the new dataset.
                    foreach (DatasetCategoria dc in d.DatasetCategorias_FK)
                    {
                        nuevo.Datasets[nuevoId].DatasetCategorias_FK.Add(new DatasetCategoria()
                        {
                            IdDataset = nuevoId,
                            IdCategoria = dc.IdCategoria
                        });
                    }

                    // Compounds of the source keep their own Id and are re-linked to the copy.
                    foreach (DatasetCompuesto compuesto in from y in dsu.Flujos.Compuestos where y.IdDataset == id select y)
                    {
                        nuevo.Flujos.Compuestos.Add(new DatasetCompuesto()
                        {
                            Id = compuesto.Id,
                            IdDataset = nuevoId,
                            IdCompuesto = compuesto.IdCompuesto,
                            Cantidad = compuesto.Cantidad,
                            IduCantidad = compuesto.IduCantidad
                        });
                    }
                    // UPRs whose parent is the source are copied under the copy; a UPR whose
                    // IdDataset is the source itself is re-pointed to the copy, and others keep
                    // their target.
                    foreach (DatasetUPR upr in from y in dsu.Flujos.UPRs where y.IdPadre == id select y)
                    {
                        nuevo.Flujos.UPRs.Add(new DatasetUPR()
                        {
                            Id = upr.Id,
                            IdPadre = nuevoId,
                            Tipo = upr.Tipo,
                            IdCompuesto = upr.IdCompuesto,
                            IdDataset = upr.IdDataset == id ? nuevoId : upr.IdDataset,
                            IdEcoinvent = upr.IdEcoinvent,
                            IdSytaLia = upr.IdSytaLia,
                            IdFantasma = upr.IdFantasma,
                            Cantidad = upr.Cantidad,
                            IduCantidad = upr.IduCantidad,
                            IduCantidad2 = upr.IduCantidad2,
                            Calidad = upr.Calidad
                        });
                    }

                    // Impact factors are copied for every method except CML2001_nobase, which gets no entry
                    // for the copy.
                    for (Metodos t = 0; t < Metodos.MAXV; t++)
                    {
                        if (t == Metodos.CML2001_nobase)
                        {
                            continue;
                        }
                        // A row of the method's own type is created through Activator and given
                        // the new id before its impact values are filled.
                        nuevo.GetMetodo(t).Add(nuevoId, System.Activator.CreateInstance(t.GetTipo()));
                        (nuevo.GetMetodo(t)[nuevoId] as IId).Id = nuevoId;
                        List<TipoImpacto> TiposImp = new List<TipoImpacto>();
                        // GetImpactos supplies the impact types of method t; each value is then
                        // read from the source's row and written to the copy's row.
                        Globales.FlujosElementales.GCFactores.GetImpactos(ref TiposImp, t);
                        foreach (TipoImpacto ti in TiposImp)
                        {
                            (nuevo.GetMetodo(t)[nuevoId] as IImpacto).Set(ti, (dsu.GetMetodo(t)[id] as IImpacto).Get(ti));
                        }
                    }
                }
            }
            // The whole batch is stored by the gateway, and its result is returned.
            return PasarelaBD.CFuentes.Datasets.Duplicar(nuevo);
        }

        /// <summary>
        /// Indica si el dataset se está utilizando en algún sitio o no
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool TieneReferencias(uint id)
        {
            // A load failure is reported as in use, so a caller that deletes only unreferenced
            // datasets will keep this one.
            if (fuentes.GetDatasetsUsuario(out DatasetsUsuario dsu) == ResultadoBDOnline.Error)
            {
                return true;
            }
            // Two in-memory checks: a UPR that points to the dataset, or a vehicle dataset that
            // uses it as its fuel.
            if ((from x in dsu.Flujos.UPRs where x.IdDataset == id select x).Any() ||
                (from x in dsu.Datasets where x.Value.Vehiculo_FK != null && x.Value.Vehiculo_FK.IdCombustible == id select x).Any())
            {
                return true;
            }

            // Only then is the database asked; a null answer also counts as referenced.
            return PasarelaBD.CFuentes.Datasets.DatasetTieneReferencias(id) ?? true;
        }
    }
}
