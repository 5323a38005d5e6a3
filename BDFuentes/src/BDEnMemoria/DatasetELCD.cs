using BDFuentes.BDEnMemoria.ELCD;
using BDFuentes.BDEnMemoria.ELCD.Modelo;
using BDFuentes.Bucles;
using DataSetsBase;
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using GEnums;
using PasarelaBD;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BDFuentes.BDEnMemoria
{
    /// <summary>
    /// clase que obtiene el dataset de una fuente que proviene del almacenamiento en memoria de ELCD
    /// </summary>
    public class DatasetELCD()
    {
        /// <summary>
        /// ELCds
        /// </summary>
        public IList<ELCD.Modelo.ELCD> ELCDs { get; set; }

        /// <summary>
        /// ELCDs con UPRs
        /// </summary>
        public IList<ELCD.Modelo.ELCD_UPR> ELCD_UPRs { get; set; }


        /// <summary>
        /// función para pasar con los datos leéidos de ELCD a Personalizado
        /// </summary>
        /// <param name="dsBase">ELCD </param>
        /// <returns>Personalizado, que es un dataset general de material o vehículo</returns>
        public Dataset Personalizar(ELCD.Modelo.ELCD dsBase)
        {
            //recupera el dataset de usuario
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsu) == ResultadoBDOnline.Error) return null;

            //nuevo dataset de usuario
            DatasetsUsuario nuevo = new DatasetsUsuario();

            //creo un nuevo id para el dataset Personalizado
            //recupera el mínimo id disponible para datasets

            uint nuevoId = 1;
            // Takes the lowest id not yet used by the user's datasets. For example, with ids 1, 2
            // and 4 taken it picks 3.
            for (; nuevoId <= uint.MaxValue; nuevoId++)
            if (!dsu.Datasets.ExisteId(nuevoId)) break; 


            //inicializo los datasets de cada factor

            for (Metodos i = 0; i < Metodos.MAXV; i++)
            {//si son iones ya existen
                // CML non-baseline shares the CML baseline entry, so it already exists.
                if (i == Metodos.CML2001_nobase) continue;
                // Each method gets an empty factor object for the new id, so the accumulation
                // further down can read and add to it.
                nuevo.GetMetodo(i).Add(nuevoId, Activator.CreateInstance(i.GetTipo()));
                (nuevo.GetMetodo(i)[nuevoId] as IId).Id = nuevoId; ;
            }


                bool editado = false;
            double dsQR = 0;

            //inicializo los datasets de cada UPR y recorro material y energía

            uint j = 1, k = 1;

            // Only the UPRs that belong to this base dataset.
            foreach (ELCD_UPR upr in ELCD_UPRs.Where(x => x.IdPadre == dsBase.Id))
            {
                //Flujos

                if (upr.Tipo == TipoFlujo.Elemental)
                {
                    // Compound ids run from 1 in the order their material flows appear.
                    nuevo.Flujos.Compuestos.Add(new DatasetCompuesto() { Id = k++, IdDataset = nuevoId, IdCompuesto = upr.IdCompuesto.Value, Cantidad=upr.Cantidad, IduCantidad=upr.IduCantidad });
                    //recuperación de los factres del compuesto
                    for (Metodos i = 0; i < Metodos.MAXV; i++)
                    {
                        // The list is rebuilt for each method, so one method's factors never add
                        // into another's.
                        List<CDSFactor> factores = [];
                        Globales.FlujosElementales.GCFactores.GetFactoresCompuesto(ref factores, (uint)upr.IdCompuesto, i);

                        // Adds quantity in SI units times factor to the value the impact already
                        // has, with a missing value counting as 0. For example, 2 kg with factor
                        // 0.5 on top of 1.0 gives 2.0.
                        foreach (CDSFactor factor in factores)
                            (nuevo.GetMetodo(i)[nuevoId] as IImpacto).Set(factor.Impacto, ((nuevo.GetMetodo(i)[nuevoId] as IImpacto).Get(factor.Impacto) ?? 0) + (decimal)(Globales.Unidades.GCUnidades.ConvertirSI (upr.IduCantidad, upr.Cantidad) * factor.Valor));
                    }
                }
                

                // Every flow is copied as a UPR, material or not, and ids run from 1 to n.
                nuevo.Flujos.UPRs.Add(new DatasetUPR()
                {
                    Id = j++, //ya va de 1 a n
                    IdPadre = nuevoId,
                    Tipo = upr.Tipo,
                    IdCompuesto = upr.IdCompuesto,
                    IdFantasma = upr.IdFantasma,
                    Cantidad = (double)upr.Cantidad,
                    IduCantidad = upr.IduCantidad,
                    IduCantidad2 = upr.IduCantidad2,

                    Calidad = upr.Calidad

                });

                // Any flow that is not material turns the result into a Personalizado dataset
                // instead of Material.
                if (upr.Tipo != TipoFlujo.Elemental) 
                    editado = true;

                // Averages four 3-bit quality fields at bit offsets 0, 3, 6 and 12, and adds the
                // result up over all UPRs; Dqr is that sum over the UPR count. For example, fields
                // 2, 2, 2, 2 give 8 / 4 = 2.
                dsQR += ((upr.Calidad & 7) + (upr.Calidad >> 3 & 7) + (upr.Calidad >> 6 & 7) + (upr.Calidad >> 12 & 7)) / 4.0;

            }


            // Besides the name limit, a base unit of -2 becomes unit 24 and marks a transport
            // vehicle as per passenger.
            nuevo.Datasets.Añadir(nuevoId, new Dataset()
            {
                Id = nuevoId,

                Tipo = (editado) ? TipoFuente.ELCD_Editado: TipoFuente.ELCD_SinEditar,
                Seccion = dsBase.Seccion,
                Nombre = (dsBase.Nombre.Length>= 255) ? dsBase.Nombre[..254]: dsBase.Nombre, 
                Descripcion = dsBase.Descripcion,
                Dqr = j > 1 ? dsQR / (j - 1) : dsQR,
                Fuente = dsBase.Fuente,

                IdUnidadPara = (dsBase.IdUnidadPara == -2) ? (short)24 : dsBase.IdUnidadPara,
                IdUnidadPara2 = dsBase.IdUnidadPara2,

                DatasetCategorias_FK =
                [
                    new()
                    {
                        // Reuses an existing category with the same name, or creates one in the
                        // new set.
                        IdDataset = nuevoId,
                        IdCategoria= GenerarCategoria(dsu, nuevo, dsBase.Categoria)
                    }
                ],

                Vehiculo_FK = (dsBase.Seccion == TipoSeccion.Vehiculo) ? new()
                {
                    Id = nuevoId,
                    PorPasajero = (dsBase.IdUnidadPara == -2),
                    Aereo = dsBase.Categoria.EsIgual("air")
                } : null

            });

            // Returns the stored copy read back from the user's store, or null if duplication
            // fails.
            return (CFuentes.Datasets.Duplicar(nuevo)) ? Globales.Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets[nuevoId] : null;
        }

        /// <summary>
        /// función para generar el id de una categoria en un dataset usuario
        /// </summary>
        /// <param name="dsu">dataset usuario</param>
        /// <param name="nuevo">dataset usuario nuevo</param>
        /// <param name="categoria">nombre de la categoría</param>
        /// <returns>id de la categoría</returns>
        private static ushort GenerarCategoria(DatasetsUsuario dsu, DatasetsUsuario nuevo, string categoria)
        {
            // Looks the category up by name with EsIgual, so an existing category is reused and
            // not duplicated.
            var cat = dsu.Categorias.Select(x => x.Value).FirstOrDefault(x => x.Nombre.EsIgual(categoria));
            
            //no existe la categoría buscada

            if (cat == null)
            {
                //recupera el mínimo id disponible para categorias
                ushort catId = 1;
                // Takes the lowest category id that is free among the user's existing categories.
                for (; catId <= ushort.MaxValue; catId++) 
                    if (!dsu.Categorias.ExisteId(catId)) break;
                
                cat = new()
                {
                    Id = catId,
                    Nombre = categoria
                };

                // The new category goes into the new set only, and the returned id points to it.
                nuevo.Categorias.Añadir(catId, cat);

            }

            // The id is the existing category's id, or the new one chosen above.
            return cat.Id;
        }

    }
}
