/*
 * Turns a dataset flow's numeric fields into display text through the DatasetACV passed to the
 * constructor, and resolves the name of the dataset the flow points to. The name comes from the
 * user's datasets when IdDataset is set, otherwise from the SytaLia datasets, and Error is set
 * when a user dataset cannot be found.
 */
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using Traductor;

namespace BaseElementos
{
    abstract class ICCtlModeloComunes : FlujoDataset
    {
        protected DatasetACV dsa;
        /// <summary>
        /// Every numeric value is formatted through this DatasetACV with GetValor and the value's
        /// type id.
        /// </summary>
        protected ICCtlModeloComunes(DatasetACV pdsa) => dsa = pdsa;
        public string dataset { get; protected set; }

        /// <summary>
        /// Gives the value and unit name, then a translated joining word and the second unit's
        /// name, but only when Idu2Cantidad is set.
        /// </summary>
        public virtual string ncantidad => dsa.GetValor(Cantidad, IdtCantidad) + " " + Globales.Unidades.GCUnidades.GetNombreUnidad(IduCantidad) + (Idu2Cantidad == null ? "" : " " + ResC.CadenaV("sf168") + " " + Globales.Unidades.GCUnidades.GetNombreUnidad((short)Idu2Cantidad));

        /// <summary>
        /// Null when there is no second quantity; otherwise it is formatted with the unit from
        /// IduCantidad2.
        /// </summary>
        public string? nduracion => Cantidad2 == null ? null : dsa.GetValor((double)Cantidad2, IdtCantidad2) + " " + Globales.Unidades.GCUnidades.GetNombreUnidad((short)IduCantidad2!);

        /// <summary>
        /// Unlike the other properties, this unit lookup is also given the DatasetACV.
        /// </summary>
        public string npara => dsa.GetValor(CantidadUA, IdtCantidadUA) + " " + Globales.Unidades.GCUnidades.GetNombreUnidad(dsa, IduCantidadUA);

        public virtual string nasignacion => dsa.GetValor(Asignacion, IdtAsignacion) + " %";

        public string ncoste => dsa.GetValor(Coste, IdtCoste) + " " + Globales.Unidades.GCUnidades.GetNombreUnidad(IduCoste);

        /// <summary>
        /// Averages the four 3-bit fields at bit offsets 0, 3, 6 and 12 of Calidad to one decimal;
        /// fields 2, 3, 4 and 5 give 14 / 4.0 = "3.5".
        /// </summary>
        public string ncalidad => (((Calidad & 7) + ((Calidad >> 3) & 7) + ((Calidad >> 6) & 7) + ((Calidad >> 12) & 7)) / 4.0).ToString("F1");

        public bool Error { get; set; }

        /// <summary>
        /// Sets the name and error flag directly, with no lookup.
        /// </summary>
        public void SetDatasetYError(string nombre, bool error)
        {
            dataset = nombre;
            Error = error;
        }

        /// <summary>
        /// A user dataset id takes precedence over IdSytaLia, and only that path can set Error.
        /// </summary>
        public virtual void ActualizarDataset(DatasetsUsuario? dsu)
        {
            // Reset first so a flag from an earlier call does not survive; when neither id is set,
            // dataset keeps its previous value.
            Error = false;
            if (IdDataset != null)
            {
                // The global user datasets are fetched only when the caller passes none.
                if (dsu == null)
                    Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out dsu);

                if (dsu != null)
                {
                    if (dsu.Datasets.ExisteId((uint)IdDataset))
                    {
                        dataset = ((FuenteBase)dsu.Datasets[(uint)IdDataset]).Nombre;
                        return;
                    }
                }
                // Reached when no user datasets are available or the id is not among them; the
                // dataset name is left as it was.
                Error = true;
                return;
            }
            else if (IdSytaLia != null)
            {
                dataset = ((FuenteBase)Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[(uint)IdSytaLia]).Nombre;
            }
        }
    }
}
