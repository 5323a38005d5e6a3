using DataSetsBase.Fuentes_Comunes;
using Globales;
using static Globales.Fuentes;

namespace BaseFuentes.Factor
{
    /// <summary>
    /// Characterisation factors of one source dataset, from the user datasets or from SytaLia.
    /// The units returned are the ones the dataset's values are given per: idu is its "per" unit and
    /// idu2 its second unit (null when it has none).
    /// </summary>
    public static class CFactor
    {
        /// <summary>
        /// Adds to factores the factors of dataset id for the method. sytalia tells the store the id
        /// belongs to. Returns false when the dataset is not found; idu2 is then left unchanged.
        /// </summary>
        public static bool Get(ref List<CDSFactor> factores, uint id, bool sytalia, ref short idu, ref short? idu2, GEnums.Metodos metodo)
        {
            if (!sytalia)
            {
                return GCFuentes.Usuario.Factores.Get(ref factores, metodo, id, out idu, ref idu2);
            }

            if (!GCFuentes.SytaLia.GetDS.Datasets.TryGetValue(id, out var ds))
            {
                return false;
            }
            GCFuentes.SytaLia.Factores.GetEnCache(ref factores, id, metodo);
            idu = ds.IdUnidadPara;
            idu2 = ds.IdUnidadPara2;
            return true;
        }

        /// <summary>
        /// The same as the id form, for a dataset in hand: a user dataset is read from the user
        /// store, any other source from SytaLia.
        /// </summary>
        public static bool Get(ref List<CDSFactor> factores, FuenteBase fuente, ref short idu, ref short? idu2, GEnums.Metodos metodo)
        {
            return Get(ref factores, fuente.Id, fuente is not DataSetsBase.Fuentes.Dataset, ref idu, ref idu2, metodo);
        }

        /// <summary>
        /// Adds to valor the land (soil) contribution of dataset id for the method. A store
        /// (TipoSeccion.Almacen) captures what the others emit, so its contribution has the
        /// opposite sign. Returns false when the dataset is not found.
        /// </summary>
        public static bool GetSuelo(ref double valor, uint id, bool sytalia, ref short idu, ref short? idu2, GEnums.Metodos metodo)
        {
            if (!sytalia)
            {
                bool almacen = GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.TryCogerValor(id, out var du) && du.Seccion == GEnums.TipoSeccion.Almacen;
                return GCFuentes.Usuario.Factores.GetSuelo(ref valor, almacen, metodo, id, out idu, ref idu2);
            }

            if (!GCFuentes.SytaLia.GetDS.Datasets.TryGetValue(id, out var ds))
            {
                return false;
            }
            valor += GCFuentes.SytaLia.Factores.GetSuelo(ds.Seccion == GEnums.TipoSeccion.Almacen, metodo, id);
            idu = ds.IdUnidadPara;
            idu2 = ds.IdUnidadPara2;
            return true;
        }

        public static bool GetSuelo(ref double valor, FuenteBase fuente, ref short idu, ref short? idu2, GEnums.Metodos metodo)
        {
            return GetSuelo(ref valor, fuente.Id, fuente is not DataSetsBase.Fuentes.Dataset, ref idu, ref idu2, metodo);
        }

        /// <summary>
        /// The form the element calculations use: the value starts at 0 and the units are always set.
        /// </summary>
        public static bool GetSuelo(out double valor, int id, bool sytalia, out short idu, out short? idu2, GEnums.Metodos metodo)
        {
            valor = 0;
            idu = 0;
            idu2 = null;
            return GetSuelo(ref valor, (uint)id, sytalia, ref idu, ref idu2, metodo);
        }
    }

    /// <summary>
    /// Factor lookup for the element calculations: a fresh list for each call.
    /// </summary>
    public static class GCFactor
    {
        public static bool GetValoresFactoresDS(out List<CDSFactor> factores, int id, bool sytalia, out short idu, out short? idu2, GEnums.Metodos metodo)
        {
            factores = [];
            idu = 0;
            idu2 = null;
            return CFactor.Get(ref factores, (uint)id, sytalia, ref idu, ref idu2, metodo);
        }
    }
}
