/*
 * Loads the unit catalogue from an embedded XML resource in Spanish or English and answers queries
 * on it: names, descriptions, categories, conversion to and from a category's reference unit, and
 * display text. Two units are compatible when some category flag has a value on both. GetIdSI,
 * GetValorNormalizado and FactorUAaUF rest on that test and on conversion rows, whose Equivalencia
 * turns a value in IdUnidad1 into one in IdUnidad2. Iniciar must run before any query and replaces
 * the whole data set, so CambiarIdioma reloads everything.
 */
using DataSetsBase;
using DataSetsBase.ACV;
using DSUnidades;
using Globales;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;

namespace InternalUnidades
{
    public class CUnidades : IDisposable
    {
        private bool disposedValue;

        public Dictionary<short, ModeloUnidad> GetTablaUnidades => dsUnidades.Unidades;
        public List<ModeloConversionUnidades> GetTablaConversiones => dsUnidades.ConversionUnidades;

        /// <summary>
        /// Ids from UNIDADNORMALPRIMERA to UNIDADESPREDEFINIDAS are catalogue units that conversion
        /// applies to; larger ids are user units looked up in a DatasetACV, and UNIDADNULA gets an
        /// empty name.
        /// </summary>
        public short UNIDADNORMALPRIMERA { get; } = 1;
        public short UNIDADESPREDEFINIDAS { get; } = 99;
        public short UNIDADNULA { get; } = -255;
        private const short UNIDADMINIMA = -3;
        private DataSetUnidades dsUnidades = new();

        internal CUnidades() { }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                dsUnidades = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        internal bool Iniciar(bool? español = null)
        {
            var xml = (español ?? Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es") ? "Unidades.Resources.unidades_es.xml" : "Unidades.Resources.unidades_en.xml";
            dsUnidades = null;
            // The old data is dropped before loading, so when the resource cannot be opened or
            // parsed the instance is left with an empty catalogue and false is returned.
            dsUnidades = new DataSetUnidades();
            var dsXML = new DataSetUnidadesXML();
            var serializador = new XmlSerializer(typeof(DataSetUnidadesXML));
            try
            {
                Stream streamUnidades = Assembly.GetExecutingAssembly().GetManifestResourceStream(xml);
                dsXML = (DataSetUnidadesXML)serializador.Deserialize(streamUnidades);
            }
            catch
            {
                return false;
            }

            // Ids below 1 go in first, ascending, whatever their flags. Dictionary.Add throws on a
            // repeated key and sits outside the try, so an id picked here and again by a filter,
            // or by two filters, makes Iniciar throw instead of returning false.
            foreach (var unidad in dsXML.Unidades.Where(x => x.Id < 1).OrderBy(x => x.Id))
            {
                dsUnidades.Unidades.Add(unidad.Id, unidad);
            }
            // A unit with id 1 or more is loaded only if some flag is true; null and false both
            // leave it out. Units are added category by category, each group sorted by name.
            foreach (var filtro in new Func<ModeloUnidad, bool>[]
        {
            x=> x.Masa??false,
            x=> x.Volumen??false,
            x=> x.Superficie??false,
            x=> x.Distancia??false,
            x=> x.Tiempo??false,
            x=> x.Energia??false,
            x=> x.Potencia??false,
            x=> x.Radiactividad??false,
            x=> x.Coste??false
        })
            {
                foreach (var unidad in dsXML.Unidades.Where(filtro).OrderBy(x => x.Nombre))
                {
                    dsUnidades.Unidades.Add(unidad.Id, unidad);
                }
            }


            dsUnidades.ConversionUnidades.AddRange(dsXML.ConversionUnidades);

            return true;
        }

        public bool CambiarIdioma(bool? español = null)
        {
            return Iniciar(español);
        }

        /// <summary>
        /// Rewrites valor and idUnidad in place: the value goes to its category's reference unit,
        /// then to whichever SI unit of the category prints shortest by GetTamaño. Ids outside 1 to
        /// 99 come back unchanged.
        /// </summary>
        public void GetValorNormalizado(ref double valor, ref short idUnidad)
        {
            if (idUnidad < UNIDADNORMALPRIMERA || idUnidad > UNIDADESPREDEFINIDAS)
                return;

            double normalizado = ConvertirSI(idUnidad, valor);

            valor = normalizado;

            short unidadValor = idUnidad;

            List<short> unidadesCompatibles = [];
            ModeloUnidad unidad = dsUnidades.Unidades[idUnidad];
            // Gathers SI units compatible with idUnidad; the one marked Referencia becomes the
            // default result and the rest are candidates. A flag set to false still counts,
            // because only HasValue is tested.
            foreach (ModeloUnidad item in dsUnidades.Unidades.Select(x => x.Value))
            {
                if ((!unidad.Masa.HasValue || !item.Masa.HasValue)
                        && (!unidad.Volumen.HasValue || !item.Volumen.HasValue)
                        && (!unidad.Superficie.HasValue || !item.Superficie.HasValue)
                        && (!unidad.Distancia.HasValue || !item.Distancia.HasValue)
                        && (!unidad.Energia.HasValue || !item.Energia.HasValue)
                        && (!unidad.Tiempo.HasValue || !item.Tiempo.HasValue)
                        && (!unidad.Potencia.HasValue || !item.Potencia.HasValue)
                        && (!unidad.Radiactividad.HasValue || !item.Radiactividad.HasValue)
                        && (!unidad.Coste.HasValue || !item.Coste.HasValue)) { continue; }
                if (!item.SI) { continue; }

                if (item.Referencia)
                {
                    unidadValor = item.Id;
                }
                else
                {
                    unidadesCompatibles.Add(item.Id);
                }
            }

            idUnidad = unidadValor;

            int tamañoNumero = GetTamaño(valor);

            foreach (var item in dsUnidades.ConversionUnidades) //vemos si alguna conversión ofrece un resultado más pequeño
            {
                // Only rows leaving the reference unit are tried, each on the reference value, and
                // tamañoNumero keeps the best length so far. Example: 0.0005 prints in six
                // characters; a row with Equivalencia 1000 to a candidate gives 0.5, three
                // characters, so the candidate wins.
                if (item.IdUnidad1 != idUnidad)
                { continue; }

                foreach (short unidadCompatible in unidadesCompatibles)
                {
                    if (unidadCompatible != item.IdUnidad2) { continue; }

                    double valorConvertido = valor * item.Equivalencia;

                    int tamañoConvertido = GetTamaño(valorConvertido);

                    if (tamañoConvertido >= tamañoNumero) { break; }

                    normalizado = valorConvertido;
                    unidadValor = item.IdUnidad2;
                    tamañoNumero = tamañoConvertido;
                    break;
                }
            }
            unidadesCompatibles.Clear();

            valor = normalizado;
            idUnidad = unidadValor;
        }
        /// <summary>
        /// Measures a number by its printed length, adding the digits a plain notation would need
        /// when the default string uses an exponent; the sign is ignored. For example 1234.7 rounds
        /// under F0 to 1235 and measures 4, and 1.5E-07 measures 7 characters plus 7, so 14.
        /// </summary>
        private static int GetTamaño(double numero)
        {
            bool contieneE = numero.ToString().Contains('E');
            int exp = contieneE ? int.Parse(numero.ToString().Split('E')[1]) : 0;

            numero = Math.Abs(numero);
            if (!contieneE)
                return (numero < 1) ? numero.ToString().Length : numero.ToString("F0").Length;

            if (exp < 0)
                return numero.ToString().Length + -exp;

            int decimales = numero.ToString().Contains('.') ? numero.ToString().Split('.')[1].Length : 0;
            return numero.ToString("F0").Length + decimales + (exp - decimales);
        }

        /// <summary>
        /// The text may name a different unit than idUnidad because the value is normalised first;
        /// a name is appended only when the original id is at least UNIDADMINIMA.
        /// </summary>
        public string GetNombreNormalizado(double valor, short idUnidad)
        {
            double valorNormalizado = valor;
            short idNormalizado = idUnidad;
            GetValorNormalizado(ref valorNormalizado, ref idNormalizado);

            string format = string.Empty;

            // Zero and magnitudes from 0.00001 to 99999 use fixed notation; anything else is
            // printed in scientific form with two to five decimals.
            if (valorNormalizado != 0 && (Math.Abs(valorNormalizado) > 99999 || Math.Abs(valorNormalizado) < 0.00001))
            {
                format = "0.00###E+00";
            }
            else
            {
                string separador = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                var textoBase = valorNormalizado.ToString("####0.00");
                // Shorter integer parts get extra optional decimals: for 12.3456 the text 12.35
                // has a 2-character integer part, so two '#' are appended and the result is
                // 12.3456; from four integer characters on only two decimals stay. A minus sign
                // counts toward that length.
                format = "####,0.00" + ((5 - textoBase.Split(separador[0])[0].Length > 1) ? new string('#', 4 - textoBase.Split(separador[0])[0].Length) : "");
            }
            var texto = valorNormalizado.ToString(format);
            if (idUnidad >= UNIDADMINIMA)
            {
                texto = $"{texto} {GetNombreUnidad(null, idNormalizado)}";
            }

            return texto;
        }

        public string GetNombreUnidad(short idUnidad)
        {
            return GetNombreUnidad(null, idUnidad);
        }
        public string GetNombreUnidad(DatasetACV dsAire, short idUnidad)
        {
            if (idUnidad > UNIDADESPREDEFINIDAS)
            {
                // Ids above 99 name a user unit in the given DatasetACV, matched on the id cast to
                // byte; First throws when none matches.
                return dsAire.Entorno.UnidadUsuarioFK.First(x => x.Id == (byte)idUnidad).Nombre;
            }
            else if (idUnidad != UNIDADNULA)
            {
                return dsUnidades.Unidades[idUnidad].Nombre;
            }
            return "";
        }
        public string GetDescripcion(short idUnidad)
        {
            return dsUnidades.Unidades[idUnidad].Descripcion;
        }

        /// <summary>
        /// Unknown ids give NINGUNA. Otherwise the first flag in the order tested below that is not
        /// null decides, true or false alike, so a unit with Masa and Coste set reports Coste; ids
        /// -3 and -2 are classed only when no flag is set.
        /// </summary>
        public TipoUnidad GetTipoUnidad(short idUnidad)
        {
            if (!dsUnidades.Unidades.TryGetValue(idUnidad, out ModeloUnidad unidad))
            {
                return TipoUnidad.NINGUNA;
            }
            else
            {
                if (unidad.Coste != null)
                    return TipoUnidad.Coste;

                if (unidad.Distancia != null)
                    return TipoUnidad.Distancia;

                if (unidad.Energia != null)
                    return TipoUnidad.Energia;

                if (unidad.Masa != null)
                    return TipoUnidad.Masa;

                if (unidad.Potencia != null)
                    return TipoUnidad.Potencia;

                if (unidad.Radiactividad != null)
                    return TipoUnidad.Radiactividad;

                if (unidad.Superficie != null)
                    return TipoUnidad.Superficie;

                if (unidad.Tiempo != null)
                    return TipoUnidad.Tiempo;

                if (unidad.Volumen != null)
                    return TipoUnidad.Volumen;

                if (idUnidad == UNIDADMINIMA)
                    return TipoUnidad.Unidad;

                if (idUnidad == -2)
                    return TipoUnidad.Pasajeros_TM;

                return TipoUnidad.NINGUNA;
            }
        }

        public bool EsReferencia(short idUnidad)
        {
            return dsUnidades.Unidades[idUnidad].Referencia;
        }
        public string GetNombreUnidadSI(short idUnidad)
        {
            if (idUnidad < UNIDADNORMALPRIMERA)
                return GetNombreUnidad(null, idUnidad);

            return GetNombreUnidad(null, GetIdSI(idUnidad));
        }
        public short GetIdUnidadSI(short idUnidad)
        {
            if (idUnidad < UNIDADNORMALPRIMERA)
                return idUnidad;

            return GetIdSI(idUnidad);
        }
        /// <summary>
        /// With a row IdUnidad1 = 5, IdUnidad2 = 3, Equivalencia = 1000 and unit 3 as reference,
        /// ConvertirSI(5, 2) gives 2000. Without a matching row, as when idUnidad is itself the
        /// reference, valor comes back unchanged.
        /// </summary>
        public double ConvertirSI(short idUnidad, double valor)
        {
            if (idUnidad < UNIDADNORMALPRIMERA || idUnidad > UNIDADESPREDEFINIDAS)
                return valor;

            short idSI = GetIdSI(idUnidad);
            var equi = dsUnidades.ConversionUnidades.FirstOrDefault(x => x.IdUnidad2 == idSI && x.IdUnidad1 == idUnidad);
            if (equi != null)
            {
                valor *= equi.Equivalencia;
            }
            return valor;
        }
        /// <summary>
        /// Uses the row from the reference unit to idUnidad rather than dividing by the forward
        /// row, so that row must exist for any conversion to happen.
        /// </summary>
        public double ConvertirSIaUnidad(short idUnidad, double valor)
        {
            if (idUnidad < UNIDADNORMALPRIMERA || idUnidad > UNIDADESPREDEFINIDAS)
                return valor;

            short idSI = GetIdSI(idUnidad);
            var equi = dsUnidades.ConversionUnidades.FirstOrDefault(x => x.IdUnidad2 == idUnidad && x.IdUnidad1 == idSI);
            if (equi != null)
            {
                valor *= equi.Equivalencia;
            }
            return valor;
        }
        /// <summary>
        /// Returns the first unit met while enumerating the catalogue that is marked Referencia and
        /// shares a category with idUnidad; with none, idUnidad itself is returned. An id not in
        /// the catalogue throws at the indexer.
        /// </summary>
        private short GetIdSI(short idUnidad)
        {
            ModeloUnidad unidad = dsUnidades.Unidades[idUnidad];
            foreach (ModeloUnidad item in dsUnidades.Unidades.Select(x => x.Value))
            {
                if (!item.Referencia || !(
                                    (unidad.Masa.HasValue && item.Masa.HasValue)
                                    || (unidad.Volumen.HasValue && item.Volumen.HasValue)
                                    || (unidad.Superficie.HasValue && item.Superficie.HasValue)
                                    || (unidad.Distancia.HasValue && item.Distancia.HasValue)
                                    || (unidad.Energia.HasValue && item.Energia.HasValue)
                                    || (unidad.Tiempo.HasValue && item.Tiempo.HasValue)
                                    || (unidad.Potencia.HasValue && item.Potencia.HasValue)
                                    || (unidad.Radiactividad.HasValue && item.Radiactividad.HasValue)
                                    || (unidad.Coste.HasValue && item.Coste.HasValue)
                                    )) { continue; }
                return item.Id;
            }
            return idUnidad;
        }


        public double FactorUAaUF(DatasetACV dsa, ISeccionElemento flujo)
        {
            double factor = 1;
            short idUnidad = flujo.IduCantidadUA;
            double cantFrac = dsa.GetValor(flujo.CantidadUA, flujo.IdtCantidadUA);

            // Id 0 returns the reciprocal of the quantity, so zero yields infinity rather than an
            // exception. Ids -1 and above 99 need a row with exactly the same unit id, and with
            // none the factor stays 1.
            if (idUnidad == 0)
                return factor / cantFrac;

            if (idUnidad == -1 || idUnidad > UNIDADESPREDEFINIDAS)
            {
                foreach (var eqUnidad in dsa.Entorno.EquivalenciaUnidadFK)
                {
                    if (eqUnidad.IduCantidad != idUnidad)
                        continue;

                    factor /= (cantFrac * eqUnidad.UnidadesFuncionales / eqUnidad.Cantidad);
                    break;
                }
                return factor;
            }

            var unidad = dsUnidades.Unidades[idUnidad];
            List<short> unidadesCompatibles = [];

            foreach (ModeloUnidad item in dsUnidades.Unidades.Select(x => x.Value))
            {
                if ((!unidad.Masa.HasValue || !item.Masa.HasValue)
                        && (!unidad.Volumen.HasValue || !item.Volumen.HasValue)
                        && (!unidad.Superficie.HasValue || !item.Superficie.HasValue)
                        && (!unidad.Distancia.HasValue || !item.Distancia.HasValue)
                        && (!unidad.Tiempo.HasValue || !item.Tiempo.HasValue)
                        && (!unidad.Energia.HasValue || !item.Energia.HasValue)
                        && (!unidad.Potencia.HasValue || !item.Potencia.HasValue)
                        && (!unidad.Radiactividad.HasValue || !item.Radiactividad.HasValue)
                        && (!unidad.Coste.HasValue || !item.Coste.HasValue))
                { continue; }
                unidadesCompatibles.Add(item.Id);
            }

            // The first environment row whose unit is compatible with the flow's unit is used,
            // both quantities passing through ConvertirSI so different units compare in the
            // reference unit. Example: 2 in a unit with factor 1000 becomes 2000; a row of 4000
            // reference units per functional unit gives 4000 / 2000 = 2.
            foreach (var eqUnidad in dsa.Entorno.EquivalenciaUnidadFK)
            {
                bool encontrado = false;
                foreach (var unidadCompatible in unidadesCompatibles)
                {
                    if (unidadCompatible != eqUnidad.IduCantidad)
                        continue;

                    factor /= ((ConvertirSI(idUnidad, cantFrac) * eqUnidad.UnidadesFuncionales) / ConvertirSI(eqUnidad.IduCantidad, eqUnidad.Cantidad));
                    encontrado = true;
                    break;
                }
                if (encontrado)
                    break;
            }

            return factor;
        }
    }
}
