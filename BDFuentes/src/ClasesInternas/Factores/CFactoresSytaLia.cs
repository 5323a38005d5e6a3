using DataSetsBase.Comunes;
using DataSetsBase.Comunes.Metodos;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using PasarelaBD;

namespace BDFuentes.ClasesInternas.Factores
{
    /// <summary>
    /// Reads impact factors and soil contributions for one id from the CSytaLia dataset store.
    /// </summary>
    public class CFactoresSytaLia
    {
        private readonly CSytaLia SytaLia;

        internal CFactoresSytaLia(CSytaLia SytaLia)
        {
            this.SytaLia = SytaLia;
        }

        /// <summary>
        /// Devuelve los factores del id de forest Products Database indicado.
        /// </summary>
        /// <param name="factores">Lista en la que se guardarán los factores.</param>
        /// <param name="metodo">Método buscado.</param>
        /// <param name="id">Id del que se desea recoger los factores.</param>
        /// <returns>Devuelve <c>false</c> si algún argumento es inválido. En caso contrario, <c>true</c>.</returns>
        public bool GetEnCache(ref List<CDSFactor> factores, uint id, GEnums.Metodos metodo)
        {
            List<GEnums.TipoImpacto> lista = [];

            GCFactores.GetImpactos(ref lista, metodo);

            foreach (GEnums.TipoImpacto tipo in lista)
            {
                decimal? valor = SytaLia.GetDS.GetImpacto(id, metodo, tipo);

                if (valor.HasValue)
                {
                    factores.Add(new CDSFactor(tipo, (double)valor.Value, GCFactores.GetIdUnidad(metodo, tipo)));
                }
            }            

            return true;
        }

        /// <summary>
        /// Recoge la contribución del proceso al suelo en kg CO2 eq.
        /// </summary>
        /// <param name="almacen">Si el factor es para cuando la unidad es kg.</param>
        /// <param name="metodo">Método buscado.</param>
        /// <param name="id">Id del que se desea recoger los factores.</param>
        /// <returns>Devuelve la contribución del proceso al suelo en kg CO2 eq.</returns>
        public double GetSuelo(bool almacen, GEnums.Metodos metodo, uint id)
        {
            double valor = 0;
            // This is a deferred parallel filter to the id's soil compounds, and it is evaluated
            // again in each loop.
            var compuestosCoger = SytaLia.GetDS.Compuestos.AsParallel().Where(x => x.IdDataset == id && GCFactores.CompuestosSuelo.Contains(x.IdCompuesto));
            Dictionary<uint, List<CDSFactor>> factores = [];

            foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto compuesto in compuestosCoger)
            {
                // Duplicate compounds share one key, so their factors are requested once.
                factores.TryAdd(compuesto.IdCompuesto, []);
            }

            GCFactores.GetFactoresCompuestos(ref factores, metodo);

            foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto compuesto in compuestosCoger)
            {
                double cantidadSI = GCUnidades.ConvertirSI(compuesto.IduCantidad, compuesto.Cantidad);

                // Only the first factor for each compound is used. almacen reverses its sign, and
                // a compound with no factors adds nothing.
                foreach (CDSFactor factor in factores[compuesto.IdCompuesto])
                {
                    valor += cantidadSI * (almacen ? -factor.Valor : factor.Valor);
                    break;
                }
            }

            return valor;
        }
    }
}
