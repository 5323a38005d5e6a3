/*
 * Saves a set of elemental flows as a user dataset. Guardar first has GenerarInsert find or create
 * the user's dataset with the same section and name, and store its name, description and units. It
 * then builds one elemental UPR row per non-zero flow, all sharing one packed quality code, and
 * passes the rows to GuardarComposicion for that dataset.
 */
using BasesDatos;
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Traductor;
using GMsj;
using Globales;
using System.Collections.Generic;
using System.Linq;
using BDFuentes.ClasesInternas;

namespace BDFuentes.ConvertirDataset
{
    public class CFlujo
    {
        public uint id;
        public short unidad1;
        public double cantidad;
    }
    public class CConvertir
    {
        public static bool Guardar(GEnums.TipoSeccion tabla, Dictionary <long,CFlujo> flujos, double dqr, string nombreACV, string descripcionACV, bool hcarbono, short idUnidad1, short? idUnidad2, bool por_pasajero, bool aereo)
        {
            if (!GenerarInsert(tabla, nombreACV, descripcionACV, hcarbono, idUnidad1, idUnidad2, por_pasajero, aereo, out uint idDataset))
                return false;

            List<ModelosFlujos.UPR> fs = [];

            uint pasoId = 1;
            // The rounded-up score goes into four fields at bits 0, 3, 6 and 12, the layout
            // ListaCalidad reads; e.g. dqr 2.3 becomes 3, giving 3 + 24 + 192 + 12288 = 12507.
            dqr = System.Math.Ceiling(dqr);
            ushort calidad = (ushort)dqr;                               //Tecnologica
            calidad += (ushort)((byte)dqr << 3);                        //Geografica
            calidad += (ushort)((byte)dqr << 6);                        //Temporal
            calidad += (ushort)((byte)dqr << 12);

            foreach (var flujo in flujos.Select(x => x.Value))
            {
                if (flujo.cantidad != 0)
                {
                    // Normalizes a copy, so the caller's CFlujo keeps its original quantity and
                    // unit.
                    var valores = (flujo.cantidad, flujo.unidad1);
                    Globales.Unidades.GCUnidades.GetValorNormalizado(ref valores.cantidad, ref valores.unidad1);

                    // Row ids run 1, 2, 3 in enumeration order; the dictionary keys are not used.
                    fs.Add(new() { Id = pasoId++, IdPadre = idDataset, Tipo = GEnums.TipoFlujo.Elemental, IdCompuesto = flujo.id, Cantidad = valores.cantidad, IduCantidad = valores.unidad1, Calidad = calidad });
                }

            }
            if (!Globales.Fuentes.GCFuentes.Usuario.Flujos.GuardarComposicion(idDataset, fs))
                return false;

            return true;
        }
        private static bool GenerarInsert(GEnums.TipoSeccion tabla, string nombreACV, string descripcionACV, bool hcarbono, short idUnidad1, short? idUnidad2, bool por_pasajero, bool aereo, out uint id)
        {
            // Set first because an out parameter must be assigned on every early return.
            id = 0;

            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario datasets) == GEnums.ResultadoBDOnline.Error)
                return false;

            bool existe = false;
            // Section and name must both match, so the same name in another section gets a
            // separate dataset.
            Dataset? ds = datasets.Datasets.Select(x => x.Value).FirstOrDefault(x => x.Seccion == tabla && x.Nombre.EsIgual(nombreACV));
            if (ds is not null)
            {
                id = ds.Id;
                existe = true;
            }
            if (!existe)
            {
                // The carbon-footprint flag only chooses the source type of a new dataset; an
                // existing one is not recreated.
                if (!Globales.Fuentes.GCFuentes.Usuario.Datasets.Crear(tabla, hcarbono ? GEnums.TipoFuente.HuellaCarbono : GEnums.TipoFuente.HuellaAmbiental, nombreACV, out uint idNueva))
                    return false;
                else
                    id = idNueva;
            }

            // Vehicle datasets store the per-passenger and air flags instead of a second unit;
            // other sections pass idUnidad2.
            if (tabla == GEnums.TipoSeccion.Vehiculo)
            {
                if (!Globales.Fuentes.GCFuentes.Usuario.Datasets.Guardar(id, nombreACV, descripcionACV, null, null, [], null, null, idUnidad1, null, null, null, null, por_pasajero, aereo))
                {
                    // Only a dataset created in this call is deleted on failure, so a pre-existing
                    // one is kept.
                    if (!existe)
                        Globales.Fuentes.GCFuentes.Usuario.Datasets.Borrar([id]);
                    return false;
                }
            }
            else
            {
                if (!Globales.Fuentes.GCFuentes.Usuario.Datasets.Guardar(id, nombreACV, descripcionACV, null, null, [], null, null, idUnidad1, idUnidad2))
                {
                    if (!existe)
                        Globales.Fuentes.GCFuentes.Usuario.Datasets.Borrar([id]);
                    return false;
                }
            }

            return true;
        }
    }
}
