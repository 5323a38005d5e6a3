/*
 * Base for the impact method classes. A derived constructor fills arrays that link each method
 * impact to its unit, indicator suffix and factor getter. Iniciar<T> loads a factor table into a
 * cache and builds one getter delegate per impact by matching column names to impact names.
 * CambiarIdioma builds name-sorted impact lists, and GetFactoresCompuestos reads factor values for
 * a set of element ids. Iniciar must succeed before any factor lookup, and CambiarIdioma must run
 * before the lists are read.
 */
using GEnums;
using Globales;
using static Globales.Unidades;
using GMsj;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows;
using Traductor;

namespace InternalFlujosElementales
{
    internal abstract class IFactores : IDisposable
    {
        //Creación de un diccionario ordenado alfabéticamente
        protected SortedDictionary<string,TipoImpacto> listaImpactos = new SortedDictionary<string, TipoImpacto>();
        protected SortedDictionary<string, TipoImpacto> listaImpactosHidricos = new SortedDictionary<string, TipoImpacto>();

        protected byte NUM_IMPACTOS; //Numero de impactos incluidos en factores
        protected short[] IDSUNIDADES; //Unidades de cada impacto
        protected string[] UNIDADES; //Nombre unidad de cada impacto “{GRAMO(s) DE C02 EQUIVALENTE(s)}”
        protected string[] UNIDADES_INDICADOR; //Sufijo caracteristico de cada unidad de impacto

        /// <summary>
        /// asocia cada índice de impacto de la escala de la aplicación al del método
        /// 
        /// </summary>
        protected byte[] MAPA_IMPACTOS;
        /// <summary>
        /// Impactos hídricos incluidos en el método
        /// </summary>
        protected byte[] MAPA_IMPACTOS_HIDRICOS;

        /// <summary>
        /// delegados para cada impacto
        /// </summary>
        protected object[] MAPA_FACTORES;
        /// <summary>
        /// Holds whatever CargarFactores loads. The generic helpers read its second type argument
        /// as the row type and cast it to Dictionary&lt;uint, row&gt;, so Iniciar&lt;T&gt; must
        /// have loaded it before any factor lookup.
        /// </summary>
        private object cacheFactores;

        protected IFactores() : base()
        {
            eliminado = false;
        }

        public abstract bool Iniciar();
        public abstract string GetNombreMetodo();

        #region IDisposable Support
        private bool eliminado = false; // Para detectar llamadas redundantes

        protected virtual void Dispose(bool disposing)
        {
            if (!eliminado)
            {
                eliminado = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion


        /// <summary>
        /// The four normalisation and weighting hooks below do nothing in the base: the region
        /// lists stay unchanged and every value lookup returns null.
        /// </summary>
        public virtual void GetRegionesNormalizacion(ref List<string> regiones)
        {
        }

        public virtual double? GetNormalizacion(TipoImpacto impacto, string region)
        {
            return null;
        }
        public virtual void GetRegionesPonderacion(ref List<string> regiones)
        {
        }

        public virtual double? GetPonderacion(TipoImpacto impacto, string region)
        {
            return null;
        }

        /// <summary>
        /// coste uses its own resource key. All other impacts are looked up by their
        /// enum name.
        /// </summary>
        public virtual string GetNombreImpacto(TipoImpacto impacto)
        {
            if (impacto == TipoImpacto.coste)
            {
                return ResC.CadenaV("sf32");
            }

            return ResC.Cadena(impacto.ToString());
        }

        public void CambiarIdioma()
        {
            //Se obtiene la lista con los impactos
            listaImpactos.Clear();
            // Keys are the translated names, so the sorted dictionary orders impacts
            // alphabetically in the current language, and Add throws if two impacts translate to
            // the same name. Clearing first lets the method run again after a language change.
            foreach (byte i in MAPA_IMPACTOS)
            {
                //Se obtiene el nombre del impacto (en el idioma elegido)
                listaImpactos.Add( GetNombreImpacto((TipoImpacto)i), (TipoImpacto)i );
            }
            listaImpactosHidricos.Clear();
            // A method with no water map leaves listaImpactosHidricos empty instead of failing.
            if (MAPA_IMPACTOS_HIDRICOS != null)
            {
                foreach (byte i in MAPA_IMPACTOS_HIDRICOS)
                {
                    //Se obtiene el nombre del impacto (en el idioma elegido)
                    listaImpactosHidricos.Add(GetNombreImpacto((TipoImpacto)i), (TipoImpacto)i );
                }
            }
        }

        //Para cargar los impactos en el check list
        public void GetImpactosIncluidos(ref List<TipoImpacto> lista)
        {
            // Appends in key order, which is alphabetical by display name rather than
            // MAPA_IMPACTOS order; the caller's list is not cleared first.
            foreach (var i in listaImpactos) {
                lista.Add(i.Value);
            }
        }

        //Para cargar los impactos hídricos en el check list
        public void GetImpactosHidricosIncluidos(ref List<TipoImpacto> lista)
        {

            foreach (var i in listaImpactosHidricos)
            {
                lista.Add(i.Value);
            }
        }

        public short GetIdUnidad(TipoImpacto impacto)
        {
            // Linear search over the first NUM_IMPACTOS indexes, where the first match wins and an
            // impact the method lacks returns -1. For TRACI, clima sits at index 1 and yields unit
            // id 33.
            for (byte i = 0; i < NUM_IMPACTOS; i++) {
                if (MAPA_IMPACTOS[i] == (byte)impacto)
                    return IDSUNIDADES[i];
            }
            return -1;
        }

        public string GetNombreUnidad(TipoImpacto impacto)
        {
            for (byte i = 0; i < NUM_IMPACTOS; i++)
            {
                if (MAPA_IMPACTOS[i] == (byte)impacto)
                    return UNIDADES[i];
            }
            return "";
        }

        public string GetNombreUnidadIndicador(TipoImpacto impacto)
        {
            for (byte i = 0; i < NUM_IMPACTOS; i++)
            {
                if (MAPA_IMPACTOS[i] == (byte)impacto)
                    return UNIDADES_INDICADOR[i];
            }
            return "";
        }

        /// <summary>
        /// Loads table T into cacheFactores through the database context, then fills UNIDADES and
        /// MAPA_FACTORES for each index. A load error is shown in a warning box and returns false,
        /// leaving both arrays untouched.
        /// </summary>
        protected bool Iniciar<T>() where T : class
        {
            try
            {
                using (var bd = new BaseDatos.DBContext())
                {
                    bd.CargarFactores<T>(ref cacheFactores);
                }
            }
            catch (Exception e)
            {
                MsgBox.Ver(e.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // Each index gets its unit name and a getter for the column named after the impact.
            // The getter is null if T has no such column.
            for (byte i = 0; i < NUM_IMPACTOS; i++)
            {
                UNIDADES[i] = GCUnidades.GetNombreUnidad(IDSUNIDADES[i]);

                //Carga de delegados: el delegado GetImpacto<T> corresponde a la función: f(T x) => x.Impacto
                //GetPropiedadImpacto devuelve la función que obtiene cada propiedad
                MAPA_FACTORES[i] = GetPropiedadImpacto(typeof(T), (TipoImpacto)MAPA_IMPACTOS[i]);
            }
            return true;
        }


        //Devuelve el delegado x => x.Propiedad de la columna cuyo nombre es campoImpacto
        private object GetPropiedadImpacto(Type tipo, TipoImpacto campoImpacto)
        {
            // Looks up GetImpactoDelegate on the direct base type, which is IFactores for the
            // derived classes here, and closes it over the second type argument of the cache
            // object.
            var delegadoGeneral=this.GetType().BaseType.GetMethod("GetImpactoDelegate",
                BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(cacheFactores.GetType().GetGenericArguments()[1]);

            // A property matches when its first Column attribute has a name argument equal to the
            // impact's enum name. For clima, a property tagged [Column("clima")] is chosen.
            var columnas = tipo.GetProperties()
                .Where(x=>x.CustomAttributes.Any(y=>y.AttributeType.Name== "ColumnAttribute" && y.ConstructorArguments.Count > 0)) //columnas de la tabla
                .Where(x=>(string)x.CustomAttributes
                                        .First(y=>y.AttributeType.Name== "ColumnAttribute")
                                        .ConstructorArguments[0].Value== campoImpacto.ToString()); //la columna que corresponde

            if (!columnas.Any())
                return null;

            // The method is static, so the instance passed to Invoke is ignored; the result is a
            // Func<row, decimal?> returned as object.
            return delegadoGeneral.Invoke(this, new object[] { columnas.First() });
        }

        //prop=tipo._IMPACTO_TOTAL -> {.Impacto}x => x.Impacto
        private static Func<T,decimal?> GetImpactoDelegate<T>(PropertyInfo prop)
        {
            // The property getter must return decimal? and belong to the row type, or
            // CreateDelegate throws.
            return prop.GetGetMethod().CreateDelegate<Func<T,decimal?>>();
        }

        private Dictionary<uint, decimal?> GetFactores(ICollection<uint> ids, byte mapaFactor)
        {
            // Built once per instance and reused, because the row type is only known through
            // reflection on the cache.
            if (pfGetFactoresT == null)
            {
                var metodo = this.GetType().BaseType.
                    GetMethod("GetFactoresT", BindingFlags.NonPublic | BindingFlags.Instance).
                    MakeGenericMethod(cacheFactores.GetType().GetGenericArguments()[1]);

                pfGetFactoresT = (Func<ICollection<uint>, byte, Dictionary<uint, decimal?>>)Delegate.CreateDelegate(typeof(Func<ICollection<uint>, byte, Dictionary<uint, decimal?>>), this, metodo);
            }

            return pfGetFactoresT(ids, mapaFactor);
        }

        private Dictionary<uint, decimal?> GetFactoresT<TF>(ICollection<uint> ids, byte mapaFactor)
        {
            var ret = new Dictionary<uint, decimal?>();
            foreach (uint i in ids)
            {
                // Ids without a row in the cache are left out of the result instead of mapping to
                // null.
                if ((cacheFactores as Dictionary<uint, TF>).TryGetValue(i, out TF valores))
                {
                    // MAPA_FACTORES[mapaFactor] must be non-null here, and GetFactoresCompuestos
                    // only passes indexes whose getter exists.
                    ret.Add(i, ((Func<TF, decimal?>)MAPA_FACTORES[mapaFactor])(valores));
                }
            }
            return ret;
        }


        Func<ICollection<uint>, byte, Dictionary<uint, decimal?>> pfGetFactoresT;

        public void GetFactoresCompuestos(Dictionary<uint, FlujosElementalesDS.Compuesto> dsc ,ref Dictionary<uint, List<CDSFactor>> factores)
        {
            // First gathers the factors of every requested id for each impact index that has a
            // getter. It then builds one CDSFactor per id and impact with a non-null value. For
            // example, an id whose row has acidificacion but a null clima gets only the
            // acidification factor.
            var factoresPorImpacto = new Dictionary<byte, Dictionary<uint, decimal?>>();
            for (byte i = 0; i < NUM_IMPACTOS; i++)
                if (MAPA_FACTORES[i] != null)
                    factoresPorImpacto.Add(i, GetFactores(factores.Keys, i));

            foreach (var elemento in factores.Keys)
            {
                // Every key of factores must exist in dsc, or the indexer throws
                // KeyNotFoundException; the compound supplies the unit id for each new factor.
                var compuesto = dsc[elemento];
                foreach (var conjuntoImpacto in factoresPorImpacto)
                {
                    if (conjuntoImpacto.Value.TryGetValue(elemento, out decimal? valor) && valor.HasValue)
                    {
                        // Factors are appended to the caller's existing lists, and the decimal
                        // value is converted to double.
                        factores[elemento].Add(new CDSFactor((TipoImpacto)MAPA_IMPACTOS[conjuntoImpacto.Key],
                            (double)valor.Value,
                            compuesto.IdUnidad));
                    }
                }
            }
        }

    }
}
