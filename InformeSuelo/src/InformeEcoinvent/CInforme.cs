/*
 * Builds the land-use (suelo) verification data for the ecoinvent elements of a life-cycle model
 * and registers the report layouts that display it. CargarInforme loads three embedded RDLC
 * subreport definitions into a LocalReport and then fills two tables of a DataSetVerificacion
 * owned by the instance: per-flow rows first, then per-element totals summed from those rows. Each
 * flow's land use is weighted by the ratio of its EF 3.1 climate impact to a reference climate
 * value. GetReportDataSource and GetDataset hand the filled tables to the reporting code, and
 * disposing the instance disposes the dataset.
 */
using BaseElementos;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using BDFuentes;
using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using Ecoinvent;
using ElEcoinvent;
using Globales;
using static Globales.Fuentes;
using static Globales.Unidades;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using GE = GEnums;

namespace InformeEcoinvent
{
    /// <summary>
    /// Owns one DataSetVerificacion for its lifetime; its tables have no rows until CargarInforme
    /// runs, and each call to CargarInforme appends a further set of rows.
    /// </summary>
    internal class CInforme : IDisposable
    {
        #region atributos

        /// <summary>
        /// Filled in place by the private loaders, which receive it by ref; GetDataset returns this
        /// same instance, so it should not be used after Dispose.
        /// </summary>
        private DataSetVerificacion dsLocal;

        #endregion atributos

        #region contructores y destructores

        public CInforme()
        {
            this.dsLocal = new DataSetVerificacion();
        }

        #region IDisposable Support

        /// <summary>
        /// Makes a second Dispose call a no-op.
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Only the managed dataset is released, and only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    this.dsLocal?.Dispose();
                }

                this.disposedValue = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Support

        #endregion contructores y destructores

        #region metodos

        #region metodos públicos

        /// <summary>
        /// The flow rows must be added before the totals, because CargarCalculosTotales sums
        /// EcoinventCalculosF rows by element id.
        /// </summary>
        public void CargarInforme(GE.Metodos metodo, LocalReport lrep, CCicloVida origen)
        {
            Assembly asm;
            Stream stm;
            StreamReader sr;

            // All three layouts are read as resources of the assembly that defines this class.
            asm = Assembly.GetAssembly(typeof(CInforme));

            // The first two resource names are resolved through
            // InformeSuelo.CInforme.GetLngInforme and the third is fixed; each definition is
            // registered under the subreport name that the LocalReport matches against.
            stm = asm.GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Ecoinvent", "Calculos.rdlc"));
            sr = new StreamReader(stm);
            lrep.LoadSubreportDefinition("Ecoinvent.calculos", sr);
            // Closing the reader also closes the resource stream it wraps.
            sr.Close();

            stm = asm.GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Ecoinvent", "Calculos.flujos.rdlc"));
            sr = new StreamReader(stm);
            lrep.LoadSubreportDefinition("Ecoinvent.calculos.flujos", sr);
            sr.Close();

            stm = asm.GetManifestResourceStream("InformeSuelo.Ecoinvent.Informe.rdlc");
            sr = new StreamReader(stm);
            lrep.LoadSubreportDefinition("Ecoinvent", sr);
            sr.Close();

            CargarFlujos(metodo, origen, ref this.dsLocal);
            CargarCalculosTotales(metodo, origen.GetDataset(), ref this.dsLocal);
        }

        /// <summary>
        /// Wraps the live table for the two known dataset names; any other name, null included,
        /// yields null.
        /// </summary>
        public ReportDataSource GetReportDataSource(string dataset)
        {
            ReportDataSource res;

            switch (dataset)
            {
                case "DataSetVerificacion_EcoinventCalculosF":
                    res = new ReportDataSource("DataSetVerificacion_EcoinventCalculosF", this.dsLocal.EcoinventCalculosF);
                    break;

                case "DataSetVerificacion_EcoinventCalculos":
                    res = new ReportDataSource("DataSetVerificacion_EcoinventCalculos", this.dsLocal.EcoinventCalculos);
                    break;

                default:
                    res = null;
                    break;
            }

            return res;
        }

        public DataSetVerificacion GetDataset()
        {
            return this.dsLocal;
        }

        #endregion metodos públicos

        #region metodos privados

        /// <summary>
        /// Adds one EcoinventCalculosF row per flow with non-zero land use. Direct ecoinvent flows
        /// take land use and reference from the factor tables, while aggregated flows take both
        /// from the element they point at. The row total is land use times the ratio of the flow's
        /// climate impact to the reference, always under EF 3.1 whatever metodo is.
        /// </summary>
        private static void CargarFlujos(GE.Metodos metodo, CCicloVida cva, ref DataSetVerificacion ds)
        {
            foreach (CElemento elemento in cva.GetElementos())
            {
                // Elements that are themselves aggregated into another element are skipped here.
                if (elemento.GetDatosBase().Tipo == GE.TipoElemento.Ecoinvent && !elemento.EstaAgregado())
                {
                    foreach (FlujoEcoinvent fee in elemento.GetDatosBase().FlujoEcoinventFK)
                    {
                        DataSetsBase.Ecoinvent.Ecoinvent re;
                        short? un, scantfe1;
                        double anterior, suelo;
                        string nombre, cantidad;
                        CResultado imps;

                        anterior = 1;
                        nombre = ((ISeccionElemento)fee).Nombre;
                        suelo = 0;

                        // The ecoinvent record's Id keys both factor lookups below.
                        re = GCFuentes.Ecoinvent.GetDatos(fee.IdEcoinvent);

                        // factor del suelo:
                        scantfe1 = null;
                        // GetSuelo fills suelo and scantfe1 and returns the factor's unit.
                        // Dividing by that unit's SI conversion gives the factor per SI unit: if
                        // the conversion is 1000, a factor of 500 becomes 0.5. When the flow has a
                        // second quantity unit, scantfe1 must be set as well, because its
                        // conversion is applied too.
                        un = CFactor.GetSuelo(ref suelo, re.Id, ref scantfe1, metodo);
                        suelo /= GCUnidades.ConvertirSI(un.Value, 1);
                        if (((ISeccionElemento)fee).IduCantidad2 != null)
                        {
                            suelo /= GCUnidades.ConvertirSI(scantfe1.Value, 1);
                        }

                        // factor de la referencia:
                        short? scantfe;
                        scantfe = null;
                        List<CDSFactor> lfac = new List<CDSFactor>();
                        // The reference factor is read for EF31 regardless of metodo; undm is its
                        // unit and scantfe an optional second unit.
                        short? undm = CFactor.Get(ref lfac, re.Id, ref scantfe, GE.Metodos.EF31);
                        foreach (CDSFactor item in lfac)
                        {
                            if (item.Impacto == GE.TipoImpacto.clima)
                            {
                                // Only the first climate factor is used. If none is found,
                                // anterior stays 1 and the later division leaves the impact
                                // unscaled.
                                anterior = item.Valor / GCUnidades.ConvertirSI(undm.Value, 1);
                                if (scantfe == null)
                                {
                                    break;
                                }
                                else
                                {
                                    anterior /= GCUnidades.ConvertirSI((short)scantfe, 1);
                                    break;
                                }
                            }
                        }
                        lfac.Clear();

                        // A flow whose land factor stayed at its initial 0 produces no row.
                        if (suelo != 0)
                        {
                            // The unit label is the SI name of the flow's quantity unit, joined to
                            // the second unit's name as "A * B" when there is one.
                            cantidad = GCUnidades.GetNombreUnidadSI(((ISeccionElemento)fee).IduCantidad);
                            if (((ISeccionElemento)fee).IduCantidad2 != null)
                            {
                                cantidad += " * " + GCUnidades.GetNombreUnidadSI(((ISeccionElemento)fee).IduCantidad2.Value);
                            }

                            // The flow's own impacts are computed fresh, under EF 3.1 only.
                            imps = new CResultado();
                            ((CCalculable)new CElEcoinvent(cva.GetDataset(), fee)).CalcularImpactos(ref imps, GE.Metodos.EF31);
                            // Turns the reference value into a ratio: the flow's climate impact
                            // under EF 3.1 divided by the unit-normalised factor. With impact 6
                            // and factor 2 the ratio is 3, and the row total is 3 * suelo.
                            anterior = imps.Get()[(int)GE.Metodos.EF31, (int)GE.TipoImpacto.clima] / anterior;

                            ds.EcoinventCalculosF.AddEcoinventCalculosFRow(
                                (int)((ISeccionElemento)fee).IdElemento,
                                nombre,
                                suelo,
                                cantidad,
                                anterior * suelo);
                        }
                    }

                    // Aggregated flows point at another element of the model, and that element's
                    // land use and climate impact replace the factor lookups used for direct
                    // flows; the row is labelled with that element's name.
                    foreach (FlujoEcoinventAgregado fea in elemento.GetDatosBase().FlujoEcoinventAgregadoFK)
                    {
                        double anterior, suelo;
                        string nombre, cantidad;
                        CResultado imps;

                        anterior = 1;
                        suelo = 0;

                        // nombre del elemento:
                        nombre = cva.GetDataset().Elementos.Find(x => x.Id == fea.IdElementoAgregado).Nombre;

                        // factor del suelo y de la referencia:
                        foreach (CElemento elemento_ in cva.GetElementos())
                        {
                            // Only the first element with a matching Id is used; if none matches,
                            // suelo stays 0 and no row is written.
                            if (elemento_.GetDatosBase().Id == fea.IdElementoAgregado)
                            {
                                // suelo:
                                suelo = elemento_.GetSuelo(metodo);
                                // The element's land use is divided by the SI conversions of the
                                // flow's own units, not of a factor unit.
                                suelo /= GCUnidades.ConvertirSI(((ISeccionElemento)fea).IduCantidad, 1);
                                if (((ISeccionElemento)fea).IduCantidad2 != null)
                                {
                                    suelo /= GCUnidades.ConvertirSI(((ISeccionElemento)fea).IduCantidad2.Value, 1);
                                }

                                // referencia:
                                imps = new CResultado();
                                elemento_.GetImpactos(ref imps, GE.Metodos.EF31);
                                // The whole element's EF 3.1 climate impact becomes the reference
                                // for the ratio.
                                anterior = imps.Get()[(int)GE.Metodos.EF31, (int)GE.TipoImpacto.clima];

                                break;
                            }
                        }

                        if (suelo != 0)
                        {
                            cantidad = GCUnidades.GetNombreUnidadSI(((ISeccionElemento)fea).IduCantidad);
                            if (((ISeccionElemento)fea).IduCantidad2 != null)
                            {
                                cantidad += " * " + GCUnidades.GetNombreUnidadSI(((ISeccionElemento)fea).IduCantidad2.Value);
                            }

                            imps = new CResultado();
                            ((CCalculable)new CElAgregado(cva.GetDataset(), fea, cva.GetElementos())).CalcularImpactos(ref imps, GE.Metodos.EF31);
                            // With element impact 10, flow impact 5 and suelo 4, the ratio is 0.5
                            // and the row total is 2.
                            anterior = imps.Get()[(int)GE.Metodos.EF31, (int)GE.TipoImpacto.clima] / anterior;

                            ds.EcoinventCalculosF.AddEcoinventCalculosFRow(
                                (int)((ISeccionElemento)fea).IdElemento,
                                nombre,
                                suelo,
                                cantidad,
                                anterior * suelo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one EcoinventCalculos row per top-level ecoinvent element. Each row combines the
        /// flow totals already in EcoinventCalculosF with the land use of the element's elemental
        /// flows, then scales the sum by repetitions and the allocation percentage.
        /// </summary>
        private static void CargarCalculosTotales(GE.Metodos metodo, DatasetACV origen, ref DataSetVerificacion ds)
        {
            foreach (Elemento elemento in origen.Elementos)
            {
                if (elemento.Tipo == GE.TipoElemento.Ecoinvent)
                {
                    bool nos;
                    double suelo_ecoinvent, suelo_elemental, repeticiones, asignacion;

                    // comprobar si es agregado:
                    nos = false;    // not agregado
                    // An element counts as aggregated when any element's aggregated flows
                    // reference its Id; the break leaves only the inner loop, and once nos is true
                    // it stays true.
                    foreach (Elemento otro in origen.Elementos)
                    {
                        foreach (FlujoEcoinventAgregado fea in otro.FlujoEcoinventAgregadoFK)
                        {
                            if (fea.IdElementoAgregado == elemento.Id)
                            {
                                nos = true;
                                break;
                            }
                        }
                    }

                    // Processes aggregated into another element are left out, so their land use
                    // is not counted twice in the totals.
                    if (!nos)
                    {
                        // obtener suelo de los flujos ecoinvent:
                        suelo_ecoinvent = 0;
                        // Relies on CargarFlujos having run; all rows of the same element are
                        // summed.
                        foreach (DataSetVerificacion.EcoinventCalculosFRow fila in ds.EcoinventCalculosF)
                        {
                            if (fila.id_elemento == elemento.Id)
                            {
                                suelo_ecoinvent += fila.total;
                            }
                        }

                        suelo_elemental = 0;
                        foreach (FlujoElemental fil in elemento.FlujoElementalFK)
                        {
                            // Elemental land use is computed with the requested metodo, unlike the
                            // EF 3.1 ratios of the flow rows.
                            suelo_elemental += ((CCalculable)new BaseElementos.Flujos_elementales.CFlujoElemental(origen, fil)).CalcularSuelo(metodo);
                        }

                        // Elements with no land use from either source get no row.
                        if (suelo_ecoinvent != 0 || suelo_elemental != 0)
                        {
                            // Repetitions and allocation are each resolved by the dataset's
                            // GetValor together with their type id.
                            repeticiones = origen.GetValor(elemento.Repeticiones, elemento.IdtRepeticiones);
                            asignacion = origen.GetValor(elemento.Asignacion, elemento.IdtAsignacion);

                            // Allocation is a percentage: with ecoinvent 2, elemental 3,
                            // repetitions 4 and allocation 50, the total is (2 + 3) * 4 * 0.5 = 10
                            // and the elemental share is 3 * 4 * 0.5 = 6.
                            ds.EcoinventCalculos.AddEcoinventCalculosRow(
                                (int)elemento.Id,
                                elemento.Nombre,
                                suelo_ecoinvent,
                                repeticiones,
                                asignacion,
                                ((suelo_ecoinvent + suelo_elemental) * repeticiones) * (asignacion / 100),
                                    suelo_elemental * repeticiones * (asignacion / 100));
                        }
                    }
                }
            }
        }

        #endregion metodos privados

        #endregion metodos
    }
}
