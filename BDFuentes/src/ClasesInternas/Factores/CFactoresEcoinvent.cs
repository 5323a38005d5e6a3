using DataSetsBase.Comunes;
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Ecoinvent;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using PasarelaBD;

namespace BDFuentes.ClasesInternas.Factores
{
    /// <summary>
    /// Wraps a CEcoinvent instance and reads its per-method factor cache and flow compounds for one
    /// Ecoinvent id.
    /// </summary>
    public class CFactoresEcoinvent
    {
        private readonly CEcoinvent Base;

        internal CFactoresEcoinvent(CEcoinvent padre)
        {
            Base = padre;
        }

        /// <summary>
        /// Devuelve los factores del id de Ecoinvent indicado.
        /// </summary>
        /// <param name="factores">Lista en la que se guardarán los factores.</param>
        /// <param name="metodo">Método buscado.</param>
        /// <param name="id">Id del que se desea recoger los factores.</param>
        /// <returns>Devuelve <c>false</c> si algún argumento es inválido. En caso contrario, <c>true</c>.</returns>
        public bool Get(ref List<CDSFactor> factores, GEnums.Metodos metodo, ulong id)
        {
            // Factors are loaded first so the cache lookup that follows can find the id; when
            // either step fails nothing is added to the list.
            if (CFuentes_Ecoinvent.CargarFactores(id, metodo) && Base.GetCache().GetMetodo(metodo).ContainsKey(id))
            {
                List<GEnums.TipoImpacto> lista = [];

                GCFactores.GetImpactos(ref lista, metodo);

                // Only impact types that belong to the method are read, and types with no stored
                // value are skipped instead of being added as zero.
                foreach (GEnums.TipoImpacto tipo in lista)
                {
                    decimal? valor = (Base.GetCache().GetMetodo(metodo)[id] as IImpacto).Get(tipo);

                    if (valor.HasValue)
                    {
                        factores.Add(new CDSFactor(tipo, (double)valor.Value, GCFactores.GetIdUnidad(metodo, tipo)));
                    }
                }

                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Recoge la contribución del proceso al suelo en kg CO2 eq.
        /// </summary>
        /// <param name="metodo">Método buscado.</param>
        /// <param name="id">Id del que se desea recoger los factores.</param>
        /// <returns>Devuelve la contribución del proceso al suelo en kg CO2 eq.</returns>
        public double GetSuelo(GEnums.Metodos metodo, ulong id)
        {
            List<Compuesto> compuestos = [];

            // When there are no compounds the result is 0, the same as a process with no soil
            // compounds.
            if (!Base.Flujos.GetCompuestos(id, ref compuestos))
            {
                return 0;
            }

            double valor = 0;
            // This is a deferred parallel query, so each foreach below runs it again, and the
            // order of the results is not fixed.
            var compuestosCoger = compuestos.AsParallel().Where(x => x.IdDataset == id && GCFactores.CompuestosSuelo.Contains(x.IdCompuesto));
            Dictionary<uint, List<CDSFactor>> factores = [];

            foreach (Compuesto compuesto in compuestosCoger)
            {
                // TryAdd keeps a compound that appears more than once to a single key, so its
                // factors are fetched only once.
                factores.TryAdd(compuesto.IdCompuesto, []);
            }

            GCFactores.GetFactoresCompuestos(ref factores, metodo);

            foreach (Compuesto compuesto in compuestosCoger)
            {
                double cantidadSI = GCUnidades.ConvertirSI(compuesto.IdU_Cantidad, (double)compuesto.Cantidad);

                // Only the first factor for each compound is used, because of the break; a
                // compound with no factors adds nothing.
                foreach (CDSFactor factor in factores[compuesto.IdCompuesto])
                {
                    valor += cantidadSI * factor.Valor;
                    break;
                }
            }

            return valor;
        }
    }
}
