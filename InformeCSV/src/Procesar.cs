/*
 * Writes a semicolon-separated CSV report of a model's impacts, one row per element input and per
 * checked indicator, under a two-line header. Iniciar asks for a path and then runs Encabezado and
 * ListaImpactos in that order on one writer. ListaImpactos calls Entradas once for each checked
 * method and indicator pair, and Entradas sends each non-aggregated element by type to SubEntorno,
 * Coproducto, EEcoinvent or Generico. EEcoinvent and Generico add one row per input and then call
 * FlujosElementales for the elemental flows. Every path appends to the shared lineas list, which
 * is written only after all indicators are processed. Numbers pass through Formato with the
 * report's own culture, and text passes through Cadena for quoting.
 */
using BaseElementos.Almacenes;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using BaseFuentes.Factor;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using ElEcoinvent;
using GEnums;
using GMsj;
using InformesHA;
using Microsoft.Win32;
using Traductor;
using Globales;
using static Globales.Fuentes;
using static Globales.Unidades;
using static Globales.FlujosElementales;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

namespace InformeCSV
{
    /// <summary>
    /// Holds one export run: the model, the indicator table, the collected rows and the number
    /// format. lineas is only ever appended to, so each call to ListaImpactos writes every row
    /// collected so far on this instance.
    /// </summary>
    public class Procesar
    {
        /// <summary>
        /// Source of the elements, the model dataset and the environment name and version used for
        /// the default file name.
        /// </summary>
        private readonly CicloVida.CCicloVida acv;

        /// <summary>
        /// Indicator table. Only rows whose sino is true are exported, and each row gives the
        /// method, indicator, display unit and the method and indicator names.
        /// </summary>
        private readonly DSListaImpactos.LISTADataTable impactos;

        /// <summary>
        /// Rows in output order. Entradas and the helpers it calls fill this list, and
        /// ListaImpactos turns each entry into one CSV line.
        /// </summary>
        internal readonly List<ModeloListaImpactos> lineas = [];
        /// <summary>
        /// Cloned because CurrentUICulture is read-only, and its NumberFormat could not be changed
        /// in the constructor otherwise.
        /// </summary>
        private readonly CultureInfo formato = (CultureInfo)CultureInfo.CurrentUICulture.Clone();

        /// <summary>
        /// Stores references and sets up the number format only. Nothing is computed or written
        /// until Iniciar runs.
        /// </summary>
        public Procesar(CicloVida.CCicloVida acv, DataTable impactos, string sDecimal)
        {
            this.acv = acv;
            // The cast requires the typed LISTADataTable; any other DataTable throws
            // InvalidCastException here.
            this.impactos = (DSListaImpactos.LISTADataTable)impactos;
            // formato is a copy of CurrentUICulture, so these changes stay in this report. The chosen decimal
            // separator applies to every number, and the empty group separator keeps thousands
            // marks out of values, so 12345.6 is written as "12345,6" when sDecimal is ",".
            formato.NumberFormat.NumberDecimalSeparator = sDecimal;
            formato.NumberFormat.NumberGroupSeparator = "";
        }


        /// <summary>
        /// Returns true only once the whole report has been written. It returns false when the
        /// dialog is cancelled or when any step throws, after showing the exception message.
        /// </summary>
        public bool Iniciar()
        {
            SaveFileDialog sfd = new SaveFileDialog
            {
                Title = ResC.CadenaV("informe_csv"),
                Filter = "CSV (*.csv) | *.csv",
                RestoreDirectory = true
            };
            // The default name joins the trimmed model name and its version, so "Planta A " with
            // version 3 gives "Planta A_v3".
            sfd.FileName = acv.GetDatosEntorno().Nombre.Trim() + "_v" + acv.GetDatosEntorno().Version.ToString();
            // Characters that are not allowed in file names become underscores, so "A/B:1" becomes
            // "A_B_1".
            sfd.FileName = sfd.FileName
                .Replace("/", "_")
                .Replace("\\", "_")
                .Replace("*", "_")
                .Replace("?", "_")
                .Replace(":", "_");
            // After that, any character that the path API reports as invalid is removed rather
            // than replaced.
            foreach (char c in Path.GetInvalidPathChars())
                sfd.FileName = sfd.FileName.Replace(new string(c, 1), "");
            // Cancelling the dialog returns false and writes nothing.
            if (sfd.ShowDialog() != true)
                return false;
            // An exception raised by opening the file, by Encabezado or by ListaImpactos ends up
            // in the catch below. The using block has already closed the writer by then, so the
            // file can be left holding part of the report.
            try
            {
                // The file is overwritten, not appended, and is written as UTF-8 with a BOM.
                // Headers come before the element lines.
                using (StreamWriter file = new StreamWriter(sfd.FileName, false, Encoding.UTF8))
                {
                    // The header must come first because ListaImpactos writes the data rows
                    // straight after it on the same writer.
                    Encabezado(file);
                    ListaImpactos(file);
                }
            }
            catch (Exception e1) { MsgBox.Ver(e1.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Exclamation); return false; }
            return true;
        }

        /// <summary>
        /// Writes two lines taken from CTraductor: a note line and then the column headings. The
        /// data rows written later carry 44 fields, in the order fixed by the template in
        /// ListaImpactos.
        /// </summary>
        static private void Encabezado(StreamWriter sw)
        {
            sw.WriteLine(CTraductor.GetNotaEcoinvent());
            sw.WriteLine(CTraductor.GetEncabezados());
        }

        /// <summary>
        /// Works in two phases: it first collects every row into lineas, one indicator at a time,
        /// and only then writes them all. A failure during collection therefore writes no data
        /// rows, only the header.
        /// </summary>
        internal void ListaImpactos(StreamWriter sw)
        {
            // Method order follows the first checked row of each method. Rows are then grouped per
            // method, so each element's lines come out once per checked indicator.
            List<Metodos> metodos = [];

            // Builds the list of distinct methods in first-seen order. Checked rows with methods
            // 2, 1 and 2 give [2, 1], so both rows for method 2 are exported before the row for
            // method 1.
            foreach (DSListaImpactos.LISTARow row in impactos.Rows)
            {
                if (row.sino && metodos.IndexOf((Metodos)row.metodo) == -1)
                    metodos.Add((Metodos)row.metodo);
            }

            foreach (Metodos m in metodos)
            {
                foreach (DSListaImpactos.LISTARow row in impactos.Rows)
                {
                    if (row.sino && row.metodo == (int)m)
                    {
                        // Each call appends rows for all elements for one indicator. The output is
                        // therefore grouped by method, then by indicator in table order, then by
                        // element name.
                        Entradas((Metodos)row.metodo, (TipoImpacto)row.impacto, row.unidad, row.nmetodo, row.nimpacto);
                    }
                }
            }
            metodos.Clear();

            // A field that was never set is null, and interpolation writes it as an empty string,
            // so columns that do not apply to a row show up as nothing between two semicolons.
            foreach (ModeloListaImpactos linea in lineas)
            {
                // The 44 fields are joined without further escaping. Text fields rely on Cadena
                // for their quotes, and numbers from Formato and the "=1=1" style flags are
                // written as they are.
                string txt = $"{linea.Etapa};{linea.Area};{linea.Asignacion};{linea.Repeticiones};{linea.Nombre};{linea.Descripcion};{linea.Seccion};{linea.EntradaNombre};{linea.EntradaDescripcion};{linea.EntradaCantidad};{linea.EntradaCantidadUnidad};{linea.EntradaCantidad2};{linea.EntradaCantidad2Unidad};{linea.EntradaPorPasajero};{linea.VehiculoDistanciaIda};{linea.VehiculoDistanciaIdaUnidad};{linea.VehiculoDistanciaVuelta};{linea.VehiculoDistanciaVueltaUnidad};{linea.VehiculoViajes};{linea.EntradaPara};{linea.EntradaParaUnidad};{linea.AlmacenProducto};{linea.CombustibleMetano};{linea.EnergiaComprada};{linea.EntradaIndirecta};{linea.EntradaAsignacion};{linea.VehiculoPasajeros};{linea.EntradaDQR};{linea.Dataset};{linea.DatasetFuente};{linea.DatasetUbicacion};{linea.DatasetFechaInicio};{linea.DatasetFechaFin};{linea.EcoinventVersion};{linea.EcoinventModelo};{linea.EcoinventProductoReferencia};{linea.DatasetFactor};{linea.DatasetFactorUnidad};{linea.DatasetDQR};{linea.Metodologia};{linea.Impacto};{linea.Total};{linea.TotalUnidad};{linea.TotalDQR}";

                sw.WriteLine(txt);
            }

        }

        /// <summary>
        /// Adds every row for one method and indicator pair. The unit factor is computed once, and
        /// each element, taken in name order, is passed to the handler for its type.
        /// </summary>
        private void Entradas(Metodos m, TipoImpacto i, short unidad, string metodo, string impacto)
        {
            string[] tipos = [ResC.CadenaV("sf82"),// Materiales
                                        ResC.CadenaV("sf64"),// Combustibles
                                        ResC.CadenaV("sf164"),// Energía
                                        ResC.CadenaV("sf52"),// vehiculo
                                        ResC.CadenaV("sf66"),// Emisiones
                                        ResC.CadenaV("sf68"),// Residuos
                                        ResC.CadenaV("sf72"),// Consumos
                                        ResC.CadenaV("sf74") // Productos
            ];

            // The unit label is the name of the display unit the user picked, followed by the
            // indicator's own unit suffix, and it fills TotalUnidad on every row for this
            // indicator.
            string nombreUnidad = GCUnidades.GetNombreUnidad(unidad) + GCFactores.GetNombreUnidadIndicador(m, i);
            // Converts a total from the indicator's own unit to the unit the user picked: first to
            // SI, then from SI to that unit. If both units are the same, the factor is 1.
            double factorUnidad = GCUnidades.ConvertirSI(GCFactores.GetIdUnidad(m, i), 1) * GCUnidades.ConvertirSIaUnidad(unidad, 1);

            // OrderBy is stable, so elements that share a name keep the order in which
            // GetElementos returns them.
            foreach (CElemento el in acv.GetElementos().OrderBy(x => x.GetDatosBase().Nombre))
            {
                // Aggregated elements are skipped here. They appear as aggregate lines inside the
                // element that uses them, so listing them here as well would count them twice.
                if (el.EstaAgregado())
                    continue;

                // linea holds the columns shared by every row of this element. The per-input
                // handlers copy Nombre, Etapa, Area, Descripcion, Asignacion and Repeticiones from
                // it into each row they create.
                ModeloListaImpactos linea = new ModeloListaImpactos
                {
                    Nombre = Cadena(el.GetDatosBase().Nombre),
                    Descripcion = Cadena(el.GetDatosBase().Descripcion),
                    Asignacion = Formato(el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100),
                    Repeticiones = Formato(el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones)),
                    Metodologia = Cadena(metodo),
                    Impacto = Cadena(impacto),
                    TotalUnidad = Cadena(nombreUnidad)
                };

                // buscamos etapa
                if (el.GetDatosBase().IdEtapa != null)
                    foreach (Etapa e in acv.GetDataset().Entorno.EtapaFK)
                    {
                        if (e.Id == el.GetDatosBase().IdEtapa)
                        {
                            linea.Etapa = e.Nombre;
                            break;
                        }
                    }

                // buscamos area
                foreach (Dibujo d in acv.GetDataset().Dibujos)
                {
                    if (null == d.Fondo || !(el.GetDatosBase().X >= d.X && el.GetDatosBase().X <= d.X + d.Ancho && el.GetDatosBase().Y >= d.Y && el.GetDatosBase().Y <= d.Y + d.Alto))
                        continue;

                    linea.Area = d.Texto;
                    break;
                }

                // Allocation is stored as a percentage and multiplied by the repetition count. For
                // example, 50 % and 3 repetitions give 0.5 * 3 = 1.5. Only Ecoinvent and generic
                // elements get this scaling; sub-models and co-products use factorUnidad alone.
                double asignacion = acv.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                asignacion *= acv.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);

                // Sub-models and co-products become a single summary line built on linea.
                // Ecoinvent and generic elements add one line per input and never add linea
                // itself.
                if (el.GetDatosBase().Tipo == TipoElemento.Subentorno)
                {
                    // SubEntorno and Coproducto fill linea itself, which is then added, so each
                    // such element produces exactly one row per indicator.
                    SubEntorno(el, m, i, factorUnidad, ref linea);
                    lineas.Add(linea);
                }
                else if (el.GetDatosBase().Tipo == TipoElemento.Coproducto)
                {
                    Coproducto(el, m, i, factorUnidad, ref linea);
                    lineas.Add(linea);
                }
                else if (el.GetDatosBase().Tipo == TipoElemento.Ecoinvent)
                {
                    // linea is only read here. EEcoinvent and Generico copy its shared fields into
                    // new rows and never add linea to the list.
                    EEcoinvent(el, m, i, factorUnidad * asignacion, linea);
                }
                else
                {
                    Generico(el, m, i, factorUnidad * asignacion, linea);
                }
            }


        }

        /// <summary>
        /// Gets the sub-model's impacts for method m through el.GetImpactos. Total takes the entry
        /// for indicator i from the method-by-indicator matrix and scales it, so a matrix value of
        /// 10 with a factor of 1000 gives 10000.
        /// </summary>
        private void SubEntorno(CElemento el, Metodos m, TipoImpacto i, double factorImpacto, ref ModeloListaImpactos linea)
        {
            CResultado r = new CResultado();
            el.GetImpactos(ref r, m);

            linea.Seccion = Cadena(ResC.CadenaV("sf245"));
            // "=1=1" and "=1=0" are written as formulas that a spreadsheet evaluates to TRUE or
            // FALSE.
            linea.EntradaIndirecta = !el.GetDatosBase().SubentornoFK.Interno ? "=1=1" : "=1=0";
            // Writes the allocation as a spreadsheet formula: the sub-model's functional unit
            // divided by the model's. Values 2 and 4 give "=2/4", which the spreadsheet shows as
            // 0.5.
            linea.EntradaAsignacion = "=" + Formato(el.GetDataset().GetValor(el.GetDatosBase().SubentornoFK.UFSubentorno, el.GetDatosBase().SubentornoFK.IdtUFSubentorno)) + "/" + (Formato(el.GetDataset().GetValor(el.GetDatosBase().SubentornoFK.UFEntorno, el.GetDatosBase().SubentornoFK.IdtUFEntorno)));
            linea.Total = Formato(factorImpacto * r.Get()[(int)m, (int)i]);
            // The data quality value is limited to two significant digits by Formato.
            linea.TotalDQR = Formato(el.GetDQR(), 2);
        }

        /// <summary>
        /// Works like SubEntorno but fills only the section, total and quality columns. The
        /// indirect and allocation columns stay empty.
        /// </summary>
        private void Coproducto(CElemento el, Metodos m, TipoImpacto i, double factorImpacto, ref ModeloListaImpactos linea)
        {
            CResultado r = new CResultado();
            el.GetImpactos(ref r, m);

            linea.Seccion = Cadena(ResC.CadenaV("sf194"));
            linea.Total = Formato(factorImpacto * r.Get()[(int)m, (int)i]);
            linea.TotalDQR = Formato(el.GetDQR(), 2);
        }

        /// <summary>
        /// Adds one row for each FlujoEcoinventFK input, then one row for each
        /// FlujoEcoinventAgregadoFK input, and finally the elemental-flow rows. A null collection
        /// simply adds no rows of that kind.
        /// </summary>
        private void EEcoinvent(CElemento el, Metodos m, TipoImpacto i, double factorImpacto, ModeloListaImpactos linea)
        {
            // Labels are picked by the numeric value of ds.Fuente, so only values 0 to 3 have one.
            // Any other value throws, and the exception is caught in Iniciar.
            string[] txtModelos = ["APOS", "Consequential", "Cut-off", "EN15804"];

            if (el.GetDatosBase().FlujoEcoinventFK != null)
            {
                foreach (FlujoEcoinvent ecoI in el.GetDatosBase().FlujoEcoinventFK)
                {
                    // Each input gets its own CResultado, so Total holds only that input's share
                    // of the indicator, scaled by factorImpacto.
                    CElEcoinvent ecoObj = new CElEcoinvent(el.GetDataset(), ecoI);
                    CResultado r = new CResultado();
                    ecoObj.CalcularImpactos(ref r, m);

                    DataSetsBase.Ecoinvent.Ecoinvent ds = GCFuentes.Ecoinvent.GetDatos(ecoI.IdEcoinvent);
                    double valorDataset = 0;
                    short idUnidad1;
                    short? idUnidad2 = null;

                    List<CDSFactor> dsFs = [];
                    // CFactor.Get fills dsFs with the dataset's factors for method m and returns
                    // its first unit id, and it sets idUnidad2 when the dataset has a second unit.
                    idUnidad1 = Ecoinvent.CFactor.Get(ref dsFs, ecoI.IdEcoinvent, ref idUnidad2, m);
                    CDSFactor? dsF = dsFs.FirstOrDefault(x => x.Impacto == i);

                    // When the dataset has no factor for indicator i, DatasetFactor is written as
                    // 0 on these rows. Generico leaves the cell empty in the same case.
                    if (dsF != null)
                        valorDataset = dsF.Valor;

                    ModeloListaImpactos temp = new ModeloListaImpactos
                    {
                        Nombre = linea.Nombre,
                        Etapa = linea.Etapa,
                        Area = linea.Area,
                        Descripcion = linea.Descripcion,
                        Asignacion = linea.Asignacion,
                        Repeticiones = linea.Repeticiones,
                        Seccion = Cadena("Ecoinvent"),
                        EntradaNombre = Cadena(ecoI.Nombre),
                        EntradaDescripcion = Cadena(ecoI.Descripcion),
                        EntradaCantidad = Formato(el.GetDataset().GetValor(ecoI.Cantidad, ecoI.IdtCantidad)),
                        EntradaCantidadUnidad = Cadena(GCUnidades.GetNombreUnidad(ecoI.IduCantidad)),
                        EntradaCantidad2 = !ecoI.Cantidad2.HasValue ? "" : Formato(el.GetDataset().GetValor(ecoI.Cantidad2.Value, ecoI.IdtCantidad2)),
                        EntradaCantidad2Unidad = !ecoI.IduCantidad2.HasValue ? "" : Cadena(GCUnidades.GetNombreUnidad(ecoI.IduCantidad2.Value)),
                        EntradaPara = Formato(el.GetDataset().GetValor(ecoI.CantidadUA, ecoI.IdtCantidadUA)),
                        EntradaParaUnidad = Cadena(GCUnidades.GetNombreUnidad(acv.GetDataset(), ecoI.IduCantidadUA)),
                        EnergiaComprada = ecoI.Electricidad ? "=1=1" : "=1=0",
                        EntradaIndirecta = !ecoI.Interno ? "=1=1" : "=1=0",
                        EntradaAsignacion = Formato(el.GetDataset().GetValor(ecoI.Asignacion, ecoI.IdtAsignacion) / 100),
                        EntradaDQR = Formato(((ecoI.Calidad >> 12 & 7) + (ecoI.Calidad >> 6 & 7) + (ecoI.Calidad >> 3 & 7) + (ecoI.Calidad >> 0 & 7)) / 4.0, 2),

                        Dataset = Cadena(ds.Nombre),
                        DatasetFactor = Formato(valorDataset),
                        DatasetFactorUnidad = Cadena(GCFactores.GetNombreUnidad(m, i) + GCFactores.GetNombreUnidadIndicador(m, i) + " / " + GCUnidades.GetNombreUnidad(idUnidad1) + (idUnidad2 == null ? "" : " / " + GCUnidades.GetNombreUnidad((short)idUnidad2))),
                        DatasetFuente = Cadena("Ecoinvent"),
                        DatasetUbicacion = Cadena(ds.UbicacionNav.Nombre),
                        DatasetFechaInicio = Cadena((ds.FechaInicio == null ? "" : ((DateTime)ds.FechaInicio).ToShortDateString()) ?? ""),
                        DatasetFechaFin = Cadena((ds.FechaFin == null ? "" : ((DateTime)ds.FechaFin).ToShortDateString()) ?? ""),
                        DatasetDQR = Formato(ds.DQR, 2),
                        EcoinventModelo = Cadena(txtModelos[(int)ds.Fuente]),
                        EcoinventVersion = Cadena(VersionEcoinvent.GetTxtVersion(ecoI.IdEcoinvent) ?? ""),
                        EcoinventProductoReferencia = Cadena(ds.ProductoReferencia),

                        Metodologia = linea.Metodologia,
                        Impacto = linea.Impacto,
                        Total = Formato(factorImpacto * r.Get()[(int)m, (int)i]),
                        TotalUnidad = linea.TotalUnidad,
                        TotalDQR = Formato(ecoObj.CalcularDQR(), 2),
                    };

                    lineas.Add(temp);
                }
            }

            // Calculamos si tenemos los datos de los agregados
            if (el.GetDatosBase().FlujoEcoinventAgregadoFK != null)
            {
                foreach (FlujoEcoinventAgregado ecoA in el.GetDatosBase().FlujoEcoinventAgregadoFK)
                {
                    // CElAgregado computes what the aggregate contributes to this element, and
                    // that value becomes Total.
                    CElAgregado ecoC = new CElAgregado(el.GetDataset(), ecoA, acv.GetElementos());
                    CResultado r = new CResultado();
                    ecoC.CalcularImpactos(ref r, m);

                    // First throws if no element has the aggregate's Id. That exception is caught
                    // in Iniciar, and the export is left unfinished.
                    CElemento ecoX = acv.GetElementos().First(x => x.GetDatosBase().Id == ecoA.IdElementoAgregado);
                    CResultado r1 = new CResultado();
                    ecoX.GetImpactos(ref r1, m);

                    ModeloListaImpactos temp = new ModeloListaImpactos
                    {
                        Nombre = linea.Nombre,
                        Etapa = linea.Etapa,
                        Area = linea.Area,
                        Descripcion = linea.Descripcion,
                        Asignacion = linea.Asignacion,
                        Repeticiones = linea.Repeticiones,
                        Seccion = "Ecoinvent",
                        EntradaNombre = Cadena(ecoX.GetDatosBase().Nombre),
                        EntradaDescripcion = Cadena(ecoX.GetDatosBase().Descripcion),
                        EntradaCantidad = Formato(el.GetDataset().GetValor(ecoA.Cantidad, ecoA.IdtCantidad)),
                        EntradaCantidadUnidad = Cadena(GCUnidades.GetNombreUnidad(ecoA.IduCantidad)),
                        EntradaCantidad2 = !ecoA.Cantidad2.HasValue ? "" : Formato(el.GetDataset().GetValor(ecoA.Cantidad2.Value, ecoA.IdtCantidad2)),
                        EntradaCantidad2Unidad = !ecoA.IduCantidad2.HasValue ? "" : Cadena(GCUnidades.GetNombreUnidad(ecoA.IduCantidad2.Value)),
                        EntradaPara = Formato(el.GetDataset().GetValor(ecoA.CantidadUA, ecoA.IdtCantidadUA)),
                        EntradaParaUnidad = Cadena(GCUnidades.GetNombreUnidad(acv.GetDataset(), ecoA.IduCantidadUA)),
                        EnergiaComprada = ecoA.Electricidad ? "=1=1" : "=1=0",
                        EntradaIndirecta = !ecoA.Interno ? "=1=1" : "=1=0",
                        EntradaAsignacion = Formato(el.GetDataset().GetValor(ecoA.Asignacion, ecoA.IdtAsignacion) / 100),
                        EntradaDQR = Formato(((ecoA.Calidad >> 12 & 7) + (ecoA.Calidad >> 6 & 7) + (ecoA.Calidad >> 3 & 7) + (ecoA.Calidad >> 0 & 7)) / 4.0, 2),
                        Dataset = Cadena(ecoX.GetDatosBase().Nombre),
                        DatasetFuente = Cadena(ResC.EnEspañol ? "ACV" : "LCA"),
                        DatasetFactor = Formato(r1.Get()[(int)m, (int)i]),
                        DatasetFactorUnidad = Cadena(GCFactores.GetNombreUnidad(m, i) + GCFactores.GetNombreUnidadIndicador(m, i) + " / " + GCUnidades.GetNombreUnidad(ecoA.IduElementoAgregado) + (ecoA.IduElementoAgregado2 == null ? "" : " / " + GCUnidades.GetNombreUnidad((short)ecoA.IduElementoAgregado2))),
                        DatasetDQR = Formato(ecoX.GetDQR(), 2),
                        Metodologia = linea.Metodologia,
                        Impacto = linea.Impacto,
                        Total = Formato(factorImpacto * r.Get()[(int)m, (int)i]),
                        TotalUnidad = linea.TotalUnidad,
                        TotalDQR = Formato(ecoC.CalcularDQR(), 2),
                    };

                    lineas.Add(temp);
                }
            }

            // Elemental flows receive the same factor as the other inputs, so allocation and
            // repetitions scale them too.
            FlujosElementales(el, m, i, factorImpacto, linea);
        }

        /// <summary>
        /// Adds one row for each FlujoDatasetFK input and then the elemental-flow rows. Each row
        /// takes its impacts from the calculator that matches the input's section, and its dataset
        /// columns from a user or SytaLia dataset.
        /// </summary>
        private void Generico(CElemento el, Metodos m, TipoImpacto i, double factorImpacto, ModeloListaImpactos linea)
        {
            if (el.GetDatosBase().FlujoDatasetFK != null)
            {
                string[] tipos = [ResC.CadenaV("sf82"),// Materiales
                                                    ResC.CadenaV("sf64"),// Combustibles
                                                    ResC.CadenaV("sf164"),// Energía
                                                    ResC.CadenaV("sf52"),// vehiculo
                                                    ResC.CadenaV("sf66"),// Emisiones
                                                    ResC.CadenaV("sf68"),// Residuos
                                                    ResC.CadenaV("sf72"),// Consumos
                                                    ResC.CadenaV("sf74") // Productos
                    ];

                // Storage, fuel, energy and vehicle inputs each have their own calculator class.
                // Every other section uses CElementoCalculo.
                foreach (FlujoDataset fd in el.GetDatosBase().FlujoDatasetFK)
                {
                    CResultado r = new CResultado();
                    double dqr = 1;

                    switch (fd.Tipo)
                    {
                        case TipoSeccion.Almacen:
                            CAlmacen alm = new CAlmacen(el.GetDataset(), fd);
                            alm.CalcularImpactos(ref r, m);
                            dqr = alm.CalcularDQR();
                            break;

                        case TipoSeccion.Combustible:
                            BaseElementos.Combustibles.CCombustible cmb = new BaseElementos.Combustibles.CCombustible(el.GetDataset(), fd);
                            cmb.CalcularImpactos(ref r, m);
                            dqr = cmb.CalcularDQR();
                            break;

                        case TipoSeccion.Energia:
                            BaseElementos.Consumos_energías.CConsumoEnergia eng = new BaseElementos.Consumos_energías.CConsumoEnergia(el.GetDataset(), fd);
                            eng.CalcularImpactos(ref r, m);
                            dqr = eng.CalcularDQR();
                            break;

                        case TipoSeccion.Vehiculo:
                            BaseElementos.Vehículos.CVehiculo veh = new BaseElementos.Vehículos.CVehiculo(el.GetDataset(), fd);
                            veh.CalcularImpactos(ref r, m);
                            dqr = veh.CalcularDQR();
                            break;

                        default:
                            BaseElementos.Elementos.CElementoCalculo gen = new BaseElementos.Elementos.CElementoCalculo(el.GetDataset(), fd);
                            gen.CalcularImpactos(ref r, m);
                            dqr = gen.CalcularDQR();
                            break;
                    }


                    // The section label is read from tipos by the numeric value of fd.Tipo. The
                    // array has eight entries, so a value above 7 throws.
                    ModeloListaImpactos temp = new ModeloListaImpactos
                    {
                        Nombre = linea.Nombre,
                        Etapa = linea.Etapa,
                        Area = linea.Area,
                        Descripcion = linea.Descripcion,
                        Asignacion = linea.Asignacion,
                        Repeticiones = linea.Repeticiones,
                        Seccion = Cadena(tipos[(int)fd.Tipo]),
                        EntradaNombre = Cadena(fd.Nombre),
                        EntradaDescripcion = Cadena(fd.Descripcion ?? ""),
                        EntradaCantidad = Formato(el.GetDataset().GetValor(fd.Cantidad, fd.IdtCantidad)),
                        EntradaCantidadUnidad = Cadena(GCUnidades.GetNombreUnidad(fd.IduCantidad)),
                        EntradaPara = Formato(el.GetDataset().GetValor(fd.CantidadUA, fd.IdtCantidadUA)),
                        EntradaParaUnidad = Cadena(GCUnidades.GetNombreUnidad(acv.GetDataset(), fd.IduCantidadUA)),
                        EntradaIndirecta = !fd.Interno ? "=1=1" : "=1=0",
                        EntradaAsignacion = Formato(el.GetDataset().GetValor(fd.Asignacion, fd.IdtAsignacion) / 100),
                        EntradaDQR = Formato(((fd.Calidad >> 12 & 7) + (fd.Calidad >> 6 & 7) + (fd.Calidad >> 3 & 7) + (fd.Calidad >> 0 & 7)) / 4.0, 2),
                        Metodologia = linea.Metodologia,
                        Impacto = linea.Impacto,
                        Total = Formato(factorImpacto * r.Get()[(int)m, (int)i]),
                        TotalUnidad = linea.TotalUnidad,
                        TotalDQR = Formato(dqr, 2),
                    };

                    // idUnidad1 and idUnidad2 are filled by CFactor.Get. idUnidad2 is also passed
                    // to EntradaGeneral, where a non-null value makes the second quantity appear.
                    short? idUnidad2 = null;
                    bool porPasajero = false;
                    short idUnidad1 = GCUnidades.UNIDADNULA;
                    List<CDSFactor> dsFs = [];

                    // When the user dataset is found, the factor for indicator i fills
                    // DatasetFactor. A missing factor leaves that cell empty rather than writing
                    // 0.
                    if (fd.IdDataset != null)
                    {
                        // Dataset fields stay empty when no factors are found or when the dataset
                        // is not in the user's cached list.
                        if (CFactor.Get(ref dsFs, fd.IdDataset.Value, false, ref idUnidad1, ref idUnidad2, m))
                        {
                            Dataset? ds = null;
                            if (GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.TryCogerValor(fd.IdDataset.Value, out ds))
                            {
                                temp.Dataset = Cadena(ds.Nombre);
                                temp.DatasetFuente = Cadena(ds.Fuente ?? "");
                                temp.DatasetDQR = Formato(ds.Dqr);
                                CDSFactor? dsF = dsFs.FirstOrDefault(x => x.Impacto == i);
                                double? valorDataset = dsF?.Valor;
                                temp.DatasetFactor = valorDataset == null ? "" : Formato((double)valorDataset);
                                temp.DatasetFactorUnidad = Cadena(GCFactores.GetNombreUnidad(m, i) + GCFactores.GetNombreUnidadIndicador(m, i) + " / " + GCUnidades.GetNombreUnidad(idUnidad1) + (idUnidad2 == null ? "" : " / " + GCUnidades.GetNombreUnidad((short)idUnidad2)));
                                temp.DatasetUbicacion = Cadena(ds.Ubicacion);
                                temp.DatasetFechaInicio = Cadena(ds.FechaInicio == null ? "" : ((DateTime)ds.FechaInicio).ToShortDateString());
                                temp.DatasetFechaFin = Cadena(ds.FechaFin == null ? "" : ((DateTime)ds.FechaFin).ToShortDateString());

                                // porPasajero comes from the dataset's vehicle record.
                                // EntradaVehiculo uses it only in its branch for inputs without a
                                // fuel quantity.
                                if (ds.Seccion == TipoSeccion.Vehiculo)
                                    porPasajero = ds.Vehiculo_FK.PorPasajero;
                            }
                        }
                    }
                    else
                    {
                        // A SytaLia dataset is used only when there is no user dataset. Here the
                        // return value of CFactor.Get is ignored, and the indexer throws if the id
                        // is not present.
                        if (fd.IdSytaLia != null)
                        {
                            CFactor.Get(ref dsFs, fd.IdSytaLia.Value, true, ref idUnidad1, ref idUnidad2, m);
                            BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset ds = GCFuentes.SytaLia.GetDS.Datasets[fd.IdSytaLia.Value];
                            temp.Dataset = Cadena(ds.Nombre);
                            temp.DatasetFuente = Cadena(ds.Fuente ?? "");
                            temp.DatasetDQR = Formato(ds.Dqr);
                            CDSFactor? dsF = dsFs.FirstOrDefault(x => x.Impacto == i);
                            double? valorDataset = dsF?.Valor;
                            temp.DatasetFactor = valorDataset == null ? "" : Formato((double)valorDataset);
                            temp.DatasetFactorUnidad = Cadena(GCFactores.GetNombreUnidad(m, i) + GCFactores.GetNombreUnidadIndicador(m, i) + " / " + GCUnidades.GetNombreUnidad(idUnidad1) + (idUnidad2 == null ? "" : " / " + GCUnidades.GetNombreUnidad((short)idUnidad2)));
                            temp.DatasetUbicacion = Cadena(ds.Ubicacion);
                            temp.DatasetFechaInicio = Cadena(ds.FechaInicio == null ? "" : ((DateTime)ds.FechaInicio).ToShortDateString());
                            temp.DatasetFechaFin = Cadena(ds.FechaFin == null ? "" : ((DateTime)ds.FechaFin).ToShortDateString());

                            if (ds.Seccion == TipoSeccion.Vehiculo)
                                porPasajero =ds.Vehiculo_FK.PorPasajero;
                        }
                    }

                    // Fills the section-specific columns after the dataset columns. Each flag is
                    // written as "=1=1" or "=1=0" so the spreadsheet reads it as TRUE or FALSE.
                    switch (fd.Tipo)
                    {
                        case TipoSeccion.Almacen:
                            EntradaGeneral(temp, fd, idUnidad2);
                            temp.AlmacenProducto =  fd.AlmacenFK.EnProducto? "=1=1" : "=1=0";
                            break;

                        case TipoSeccion.Combustible:
                            EntradaGeneral(temp, fd, idUnidad2);
                            temp.CombustibleMetano = fd.CombustibleFK.CombustionMetano ? "=1=1" : "=1=0";
                            break;

                        case TipoSeccion.Energia:
                            EntradaGeneral(temp, fd, idUnidad2);
                            temp.EnergiaComprada =  fd.EnergiaFK.Externo ? "=1=1" : "=1=0";
                            break;

                        case TipoSeccion.Vehiculo:
                            // Vehicle rows do not call EntradaGeneral. EntradaVehiculo sets their
                            // quantity columns instead.
                            EntradaVehiculo(temp, fd, porPasajero);
                            break;

                        default:
                                EntradaGeneral(temp, fd, idUnidad2);
                            break;
                    }

                    lineas.Add(temp);
                }
            }

            FlujosElementales(el, m, i, factorImpacto, linea);
        }

        /// <summary>
        /// Adjusts the quantity columns of a non-vehicle row. dsIdu_duracion is the dataset's
        /// second unit from CFactor.Get, or null when there is none.
        /// </summary>
        private void EntradaGeneral(ModeloListaImpactos entrada, FlujoDataset fd, short? dsIdu_duracion)
        {
            // With a second quantity unit and no duration unit from the dataset, the quantity unit
            // is shown as a product of the two units, for example "kg * h".
            if (fd.Idu2Cantidad != null && dsIdu_duracion == null)
            {
                entrada.EntradaCantidadUnidad = Cadena(GCUnidades.GetNombreUnidad(fd.IduCantidad) + " * " + GCUnidades.GetNombreUnidad((short)fd.Idu2Cantidad));
            }

            // The second quantity is written only when the dataset or the input has a second unit,
            // and the input also has both Cantidad2 and IduCantidad2. When either is missing, the
            // columns stay empty.
            if (dsIdu_duracion != null || fd.Idu2Cantidad != null)
            {
                if (fd.Cantidad2 != null)
                {
                    if (fd.IduCantidad2 != null)
                    {
                        entrada.EntradaCantidad2 = Formato(acv.GetDataset().GetValor((double)fd.Cantidad2, fd.IdtCantidad2));
                        entrada.EntradaCantidad2Unidad = Cadena(GCUnidades.GetNombreUnidad((short)fd.IduCantidad2));
                    }
                }
            }
        }

        /// <summary>
        /// Fills the vehicle columns in one of two layouts. Without a fuel quantity, the quantities
        /// are outbound and return distances. With a fuel quantity and a PorPasajero value, the row
        /// shows fuel per second unit. When neither applies, the quantity columns keep the values
        /// Generico set and the per-passenger flag is false.
        /// </summary>
        private void EntradaVehiculo(ModeloListaImpactos entrada, FlujoDataset fd, bool porPasajeroFuente)
        {
            bool porPasajeroEntrada = false;

            // The trip count is written in every layout.
            entrada.VehiculoViajes = Formato(acv.GetDataset().GetValor(fd.VehiculoFK.Viajes, fd.VehiculoFK.IdtViajes));

            // no tenemos la cantidad de combustible
            if (fd.VehiculoFK.CantidadCombustible == null && fd.Cantidad2 != null && fd.IduCantidad2 != null)
            {
                // In the distance layout the quantity columns are cleared, because Cantidad and
                // Cantidad2 are moved into the distance columns below.
                entrada.EntradaCantidad = "";
                entrada.EntradaCantidadUnidad = "";

                entrada.VehiculoDistanciaIda = Formato(acv.GetDataset().GetValor(fd.Cantidad, fd.IdtCantidad));
                entrada.VehiculoDistanciaIdaUnidad = Cadena(GCUnidades.GetNombreUnidad(fd.IduCantidad));
                entrada.VehiculoDistanciaVuelta = Formato(acv.GetDataset().GetValor((double)fd.Cantidad2, fd.IdtCantidad2));
                entrada.VehiculoDistanciaVueltaUnidad = Cadena(GCUnidades.GetNombreUnidad((short)fd.IduCantidad2));

                porPasajeroEntrada = porPasajeroFuente;
            }
            else if (fd.VehiculoFK.PorPasajero != null && fd.VehiculoFK.CantidadCombustible != null)
            {
                if (fd.VehiculoFK.IduCombustible != null)
                {
                    if (fd.Idu2Cantidad != null)
                    {
                        // PorPasajero is not null here because the branch condition checked it,
                        // and in this layout the flag comes from the input rather than from the
                        // dataset.
                        porPasajeroEntrada = (bool)fd.VehiculoFK.PorPasajero;

                        entrada.EntradaCantidad = Formato(acv.GetDataset().GetValor((double)fd.VehiculoFK.CantidadCombustible, fd.VehiculoFK.IdtCantidadCombustible));
                        // The unit reads as the fuel unit over the second quantity unit, for
                        // example "unit A / unit B".
                        entrada.EntradaCantidadUnidad = Cadena(GCUnidades.GetNombreUnidad((short)fd.VehiculoFK.IduCombustible) + " / " + GCUnidades.GetNombreUnidad((short)fd.Idu2Cantidad));

                        // When the second unit's SI id is 3, the quantity and second quantity are
                        // written as outbound and return distances. Otherwise the quantity goes to
                        // the second-quantity column.
                        if (GCUnidades.GetIdUnidadSI((short)fd.Idu2Cantidad) == 3 && fd.Cantidad2 != null && fd.IduCantidad2 != null)
                        {
                            entrada.VehiculoDistanciaIda = Formato(acv.GetDataset().GetValor(fd.Cantidad, fd.IdtCantidad));
                            entrada.VehiculoDistanciaVuelta = Formato(acv.GetDataset().GetValor((double)fd.Cantidad2, fd.IdtCantidad2));
                            entrada.VehiculoDistanciaIdaUnidad = Cadena(GCUnidades.GetNombreUnidad(fd.IduCantidad));
                            entrada.VehiculoDistanciaVueltaUnidad = Cadena(GCUnidades.GetNombreUnidad((short)fd.IduCantidad2));
                        }
                        else
                        {
                            entrada.EntradaCantidad2 = Formato(acv.GetDataset().GetValor(fd.Cantidad, fd.IdtCantidad));
                            entrada.EntradaCantidad2Unidad = Cadena(GCUnidades.GetNombreUnidad(fd.IduCantidad));
                        }
                    }
                }
            }

            // The per-passenger flag is written as a formula that the spreadsheet evaluates to
            // TRUE or FALSE.
            entrada.EntradaPorPasajero =porPasajeroEntrada ? "=1=1" : "=1=0";

            // For a per-passenger vehicle, the value stored as allocation is the passenger count.
            // It is moved to VehiculoPasajeros, and the allocation column is left blank.
            if (porPasajeroEntrada)
            {
                entrada.EntradaAsignacion = "";
                entrada.VehiculoPasajeros = Formato(acv.GetDataset().GetValor(fd.Asignacion, fd.IdtAsignacion));
            }
        }

        /// <summary>
        /// Adds one row for each elemental flow of the element. The factor for indicator i comes
        /// from GCFactores.GetFactoresCompuesto, and when there is none, the factor is written as 0
        /// with unit id 0.
        /// </summary>
        private void FlujosElementales(CElemento el, Metodos m, TipoImpacto i, double factorImpacto, ModeloListaImpactos linea)
        {

            if (el.GetDatosBase().FlujoElementalFK != null)
            {
                foreach (FlujoElemental fe in el.GetDatosBase().FlujoElementalFK)
                {
                    BaseElementos.Flujos_elementales.CFlujoElemental flujo = new BaseElementos.Flujos_elementales.CFlujoElemental(el.GetDataset(), fe);
                    CResultado r = new CResultado();
                    flujo.CalcularImpactos(ref r, m);

                    double valorDataset = 0;
                    short idUnidad = 0;
                    List<CDSFactor> dsFs = [];
                    // Only the first factor found for indicator i is used, together with its own
                    // unit id.
                    GCFactores.GetFactoresCompuesto(ref dsFs, fe.IdFlujoElemental, m);
                    CDSFactor? dsF = dsFs.FirstOrDefault(x => x.Impacto == i);
                    if (dsF != null)
                    {
                        valorDataset = dsF.Valor;
                        idUnidad = dsF.IdUnidad;
                    }

                    ModeloListaImpactos temp = new ModeloListaImpactos
                    {
                        Nombre = linea.Nombre,
                        Etapa = linea.Etapa,
                        Area = linea.Area,
                        Descripcion = linea.Descripcion,
                        Asignacion = linea.Asignacion,
                        Repeticiones = linea.Repeticiones,

                        Seccion = ResC.CadenaV("sf81"),
                        EntradaNombre = Cadena(fe.Nombre),
                        EntradaDescripcion = Cadena(fe.Descripcion),
                        EntradaCantidad = Formato(el.GetDataset().GetValor(fe.Cantidad, fe.IdtCantidad)),
                        EntradaCantidadUnidad = Cadena(GCUnidades.GetNombreUnidad(fe.IduCantidad) + (GCFactores.Tabla[fe.IdFlujoElemental].IdUnidad2 != null ? " " + ResC.CadenaV("sf70") : "")),
                        EntradaPara = Formato(el.GetDataset().GetValor(fe.CantidadUA, fe.IdtCantidadUA)),
                        EntradaParaUnidad = Cadena(GCUnidades.GetNombreUnidad(acv.GetDataset(), fe.IduCantidadUA)),
                        EntradaIndirecta = !fe.Interno ? "=1=1" : "=1=0",
                        EntradaAsignacion = Formato(el.GetDataset().GetValor(fe.Asignacion, fe.IdtAsignacion) / 100),
                        EntradaDQR = Formato(((fe.Calidad >> 12 & 7) + (fe.Calidad >> 6 & 7) + (fe.Calidad >> 3 & 7) + (fe.Calidad >> 0 & 7)) / 4.0, 2),

                        Dataset = Cadena(GCFactores.Tabla[fe.IdFlujoElemental].Nombre),
                        DatasetFactor = Formato(valorDataset),
                        DatasetFactorUnidad = Cadena(GCUnidades.GetNombreUnidad(idUnidad) + (GCFactores.Tabla[fe.IdFlujoElemental].IdUnidad2 != null ? " " + ResC.CadenaV("sf70") : "")),
                        DatasetUbicacion = Cadena(GCFactores.Tabla[fe.IdFlujoElemental].Pais ?? ""),

                        Metodologia = linea.Metodologia,
                        Impacto = linea.Impacto,
                        Total = Formato(factorImpacto * r.Get()[(int)m, (int)i]),
                        TotalUnidad = linea.TotalUnidad,
                        TotalDQR = Formato(flujo.CalcularDQR(), 2),
                    };


                    lineas.Add(temp);
                }
            }

        }

        #region Funciones Auxiliares
        /// <summary>
        /// With posiciones set, large values switch to exponent form, so 12345 with 2 gives
        /// "1.2E+04", or "1,2E+04" when the chosen separator is ",".
        /// </summary>
        private string Formato(double d, byte? posiciones = null)
        {
            // With posiciones set, "g" formatting limits the number of significant digits, so
            // 2.456 with 2 becomes "2.5". Without it, the shortest round-trip form is used.
            return posiciones == null ? d.ToString(formato) : d.ToString("g" + posiciones, formato);
        }

        /// <summary>
        /// Values are quoted because fields are separated by ';'. Double quotes inside a value
        /// become single quotes so that fields cannot break. A null value gives "\"\"".
        /// </summary>
        internal static string Cadena(string s)
        {
            // Example: the text He said "hi" becomes "He said 'hi'", with the outer double quotes
            // added.
            return "\"" + s?.Replace('"', '\'') + "\"";
        }

        #endregion
    }
}
