/*
 * Loads the SytaLia reference data into memory and turns chosen SytaLia datasets into new user
 * datasets. The constructor creates the factor helper, and IniciarDS must run before GetDS holds
 * data. DuplicarFilas reads the source rows from GetDS, matches or adds categories by name through
 * GenerarCategoria, and builds all copies in one DatasetsUsuario. That batch goes to the gateway
 * in a single Duplicar call, as in CDatasetUsuario.
 */
using BDFuentes.BDEnMemoria;
using BDFuentes.BDEnMemoria.SytaLia;
using BDFuentes.BDEnMemoria.SytaLia.Modelo;
using BDFuentes.ClasesInternas.Factores;
using DataSetsBase;
using DataSetsBase.Fuentes;
using GEnums;
using static Globales.FlujosElementales;
using static Globales.Fuentes;
using GMsj;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Traductor;

namespace BDFuentes.ClasesInternas
{
    /// <summary>
    /// Holds the reference SytaLia database in memory and copies its datasets into the user
    /// database.
    /// </summary>
    public class CSytaLia : IDisposable
    {

        /// <summary>
        /// Dataset
        /// </summary>
        public DatasetSytaLia GetDS { get; private set; }

        /// <summary>
        /// Factores
        /// </summary>
        public CFactoresSytaLia Factores { get; private set; }

        #region IDispose
        /// <summary>
        /// Set after the first Dispose call, so later calls do nothing.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// GetDS is cleared on both paths; Factores is cleared only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Factores = null;
                }
                GetDS = null;
            }
            disposedValue = true;
        }

        /// <summary>
        /// Runs the disposing path and then stops any finalizer call for this object.
        /// </summary>
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método 'Dispose(bool disposing)'
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Factores gets a reference back to this instance; GetDS stays null until IniciarDS runs.
        /// </summary>
        internal CSytaLia()
        {
            Factores = new CFactoresSytaLia(this);
        }

        /// <summary>
        /// Inicializa las clases y DS, pero no carga datos.
        /// </summary>
        internal virtual bool IniciarDS()
        {
            // GetDS is replaced before the file check, so after a false result it is an empty
            // dataset and not null.
            GetDS = new DatasetSytaLia();
            //Comprobamos que la base de datos existe
            if (File.Exists(".\\dbdata\\sytalia.db") && File.Exists(".\\dbdata\\sytaliac.db"))
            {
                try
                {
                    // Both database files must exist. DBContext and then DBContextCifrado each
                    // load their data into the same GetDS.
                    using (DBContext db = new DBContext())
                    {
                        db.DatosATabla(GetDS);
                    }
                    using (DBContextCifrado db = new DBContextCifrado())
                    {
                        db.DatosATabla(GetDS);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Any load error is shown as a warning, and the method then returns false.
                    MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            return false;
        }

        /// <summary>
        /// Duplica los datasets con los ids especificados
        /// </summary>
        /// <param name="ids">IDs de datasets que se quieren duplicar</param>
        /// <returns></returns>
        public bool DuplicarFilas(List<uint> ids)
        {
            // An empty list is a success with no database work.
            if (ids.Count == 0)
            {
                return true;
            }
            // The user datasets are needed only to find free dataset and category ids and to match
            // categories by name.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsu) == ResultadoBDOnline.Error)
            {
                return false;
            }
            DatasetsUsuario nuevo = new DatasetsUsuario();
            // Shared across every dataset in the call, so a SytaLia category is matched or
            // created only once per batch.
            Dictionary<ushort, ushort> mapaCategorias = new Dictionary<ushort, ushort>();
            foreach (uint id in ids)
            {
                // Lowest id from 1 not used by stored user datasets or by earlier copies in this
                // batch.
                uint nuevoId = 1;
                for (; nuevoId <= uint.MaxValue; nuevoId++)
                {
                    if (!dsu.Datasets.ExisteId(nuevoId) && !nuevo.Datasets.ExisteId(nuevoId))
                    {
                        break;
                    }
                }

                // The source is the SytaLia dataset, and an id not present there throws; only
                // the free-id search looks at the user datasets.
                BDEnMemoria.SytaLia.Modelo.Dataset d = GetDS.Datasets[id];
                string nombre = d.Nombre;
                // Same naming rule as for user copies: the localized "- Copy" suffix, and for long
                // names a cut plus "..." before the suffix.
                if (nombre.Length + ResC.Cadena("- Copy").Length > 255)
                {
                    nombre = nombre.Substring(0, nombre.Length - ResC.Cadena("- Copy").Length - 4) + "..." + ResC.Cadena("- Copy");
                }
                else
                {
                    nombre += ResC.Cadena("- Copy");
                }
                // The copy is a user-side Dataset built from the SytaLia row, with a new vehicle
                // row when the source has one, and is marked not obsolete.
                nuevo.Datasets.Añadir(nuevoId, new DataSetsBase.Fuentes.Dataset()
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
                    Vehiculo_FK = d.Vehiculo_FK != null ? new DataSetsBase.Fuentes_Comunes.DatasetVehiculo()
                    {

                        Id = nuevoId,
                        Aereo = d.Vehiculo_FK.Aereo,
                        PorPasajero = d.Vehiculo_FK.PorPasajero,
                        Consumo = d.Vehiculo_FK.Consumo,
                        IdCombustibleSF = d.Vehiculo_FK.IdCombustibleSF,
                        IduConsumo = d.Vehiculo_FK.IduConsumo
                    } : null
                });

                foreach (BDEnMemoria.SytaLia.Modelo.DatasetCategoria dcSF in d.DatasetCategorias_FK)
                {
                    // SytaLia category ids are not used directly. Each one is first mapped to a
                    // user category id, and the link stores that mapped id.
                    GenerarCategoria(dsu, nuevo, mapaCategorias, dcSF.IdCategoria);
                    nuevo.Datasets[nuevoId].DatasetCategorias_FK.Add(new DataSetsBase.Fuentes.DatasetCategoria()
                    {
                        IdDataset = nuevoId,
                        IdCategoria = mapaCategorias[dcSF.IdCategoria]
                    });
                }

                // UPRs whose parent is the source SytaLia dataset are copied under the new id,
                // keeping their IdSytaLia link.
                foreach (BDEnMemoria.SytaLia.Modelo.DatasetUPR upr in from x in GetDS.UPRs where x.IdPadre == id select x)
                {
                    nuevo.Flujos.UPRs.Add(new DataSetsBase.Fuentes.DatasetUPR()
                    {
                        Id = upr.Id,
                        IdPadre = nuevoId,
                        Tipo = upr.Tipo,
                        IdCompuesto = upr.IdCompuesto,
                        IdSytaLia = upr.IdSytaLia,
                        Cantidad = upr.Cantidad,
                        IduCantidad = upr.IduCantidad,
                        IduCantidad2 = upr.IduCantidad2,
                        Calidad = upr.Calidad
                    });
                    //Actualizar el IdSytaLia
                    if (nuevo.Flujos.UPRs[^1].IdSytaLia == id)
                    {
                        // The UPR just added, reached with [^1], pointed at the source itself. It
                        // now points to the user copy through IdDataset.
                        nuevo.Flujos.UPRs[^1].IdSytaLia = null;
                        nuevo.Flujos.UPRs[^1].IdDataset = nuevoId;
                    }
                }
                // Compounds of the source keep their Id and are linked to the copy.
                foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto c in from x in GetDS.Compuestos where x.IdDataset == id select x)
                {
                    nuevo.Flujos.Compuestos.Add(new DataSetsBase.Fuentes_Comunes.DatasetCompuesto()
                    {
                        Id = c.Id,
                        IdDataset = nuevoId,
                        IdCompuesto = c.IdCompuesto,
                        Cantidad = c.Cantidad,
                        IduCantidad = c.IduCantidad
                    });
                }

                // Same rule as for user datasets: every method except CML2001_nobase gets a new row
                // carrying the source values.
                for (Metodos t = 0; t < Metodos.MAXV; t++)
                {
                    if (t == Metodos.CML2001_nobase)
                    {
                        continue;
                    }
                    // For each method, a new row of that method's type takes the new id. Its
                    // impact values are read from the SytaLia method table for the source id.
                    nuevo.GetMetodo(t).Add(nuevoId, System.Activator.CreateInstance(t.GetTipo()));
                    (nuevo.GetMetodo(t)[nuevoId] as DataSetsBase.Fuentes_Comunes.IId).Id = nuevoId;
                    List<TipoImpacto> TiposImp = new List<TipoImpacto>();
                    GCFactores.GetImpactos(ref TiposImp, t);
                    foreach (TipoImpacto ti in TiposImp)
                    {
                        (nuevo.GetMetodo(t)[nuevoId] as DataSetsBase.Comunes.Metodos.IImpacto).Set(ti, (GetDS.GetMetodo(t)[id] as DataSetsBase.Comunes.Metodos.IImpacto).Get(ti));
                    }
                }
            }
            // All copies, new categories included, are stored in one gateway call.
            return PasarelaBD.CFuentes.Datasets.Duplicar(nuevo);
        }

        /// <summary>
        /// Maps a SytaLia category to a user category by exact name, reusing an existing one or
        /// adding a new one with the lowest free id.
        /// </summary>
        private void GenerarCategoria(DatasetsUsuario dsu, DatasetsUsuario nuevo, Dictionary<ushort, ushort> mapaCategorias, ushort idSF)
        {
            // A category already mapped in this batch is not looked up again.
            if (mapaCategorias.ContainsKey(idSF))
            {
                return;
            }
            string catSF = GetDS.Categorias[idSF].Nombre;
            // Stored user categories are matched by exact, case-sensitive name; the first match
            // wins.
            DataSetsBase.Fuentes.Categoria? catu = dsu.Categorias.Select(x => x.Value).FirstOrDefault(x => x.Nombre == catSF);
            if (catu != null)
            {
                mapaCategorias.Add(idSF, catu.Id);
            }
            else
            {
                // Lowest free id in stored categories and this batch. For example, stored
                // categories 1 and 2 and no new ones yet give 3.
                ushort catId = 1;
                for (; catId <= ushort.MaxValue; catId++)
                {
                    if (!dsu.Categorias.ExisteId(catId) && !nuevo.Categorias.ExisteId(catId))
                    {
                        break;
                    }
                }
                nuevo.Categorias.Añadir(catId, new DataSetsBase.Fuentes.Categoria()
                {
                    Id = catId,
                    Nombre = catSF
                });
                // Later datasets in the batch with the same SytaLia category reuse this id.
                mapaCategorias.Add(idSF, catId);
            }
        }

    }
}
