/*
 * Builds the rows and extra columns of the report window's selection grid, as one row per enabled
 * impact category of Paso4's impact list. CContenidos breaks each selected, non-aggregated element
 * into its flows: each section method builds a calculation object per flow, runs it for every
 * method and hands the result to AgregadosYLista, which scales it and adds the rows. CElementos
 * instead totals each element's own impacts and adds its type and stage. Both fill the shared dts
 * list, sort it by name, insert their columns into dgSeleccion and bind the list as its
 * DataContext. CContador counts flows for a progress window and reports failures of the background
 * calculation.
 */
using BaseElementos.Consumos_energías;
using BaseElementos.Flujos_elementales;
using BaseElementos.Vehículos;
using BaseElementos.Almacenes;
using BaseElementos.Totales;
using BaseElementos.Combustibles;
using ComplementosInterfaz;
using ElEcoinvent;
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

namespace InformeTablas.Paso5;

/// <summary>
/// Shares a progress window (vcalc) across flow calculations. vcalc must be assigned before
/// HIniciarContadorFlujos is called, because that method uses it without a null check.
/// </summary>
internal abstract class CContador : CFlujoAgregado
{
    protected VCalculando vcalc;
    protected System.Threading.Tasks.TaskScheduler uiContext;

    protected CContador(VInforme wnd) : base(wnd)
    {
    }

    /// <summary>
    /// Sets the progress maximum to the total number of dataset, elemental and ecoinvent flows
    /// across selected elements, aggregated or not, and resets the value to zero. For example, one
    /// element with 3 dataset flows, 2 elemental flows and a null ecoinvent list gives a maximum of
    /// 5.
    /// </summary>
    protected void HIniciarContadorFlujos()
    {
        var n = 0;

        foreach (var el in wnd.ACV.GetElementos())
        {
            if (GetElementoSeleccionado(el))
            {
                // Each list may be null, and a null list adds nothing to the count.
                if (el.GetDatosBase().FlujoDatasetFK != null) n += el.GetDatosBase().FlujoDatasetFK.Count;
                if (el.GetDatosBase().FlujoElementalFK != null) n += el.GetDatosBase().FlujoElementalFK.Count;
                if (el.GetDatosBase().FlujoEcoinventFK != null) n += el.GetDatosBase().FlujoEcoinventFK.Count;
            }
        }

        vcalc.SetMaximo(n);
        vcalc.SetValor(0);
    }

    /// <summary>
    /// Runs on the UI scheduler when the background calculation throws: closes the progress
    /// window, enables the window again and shows the error.
    /// </summary>
    protected void ErrorFlujos(System.Threading.Tasks.Task t)
    {
        // The null-conditional call covers a progress window that is already closed. Clearing the
        // field stops later code from using the closed window.
        vcalc?.Close();
        vcalc = null;
        wnd.IsEnabled = true;
        // GetBaseException reaches the innermost exception inside the task's AggregateException,
        // so the message shows the real cause rather than the wrapper's text.
        GMsj.MsgBox.Ver(t.Exception.GetBaseException().Message, "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
    }
}

internal class CContenidos : CFlujoAgregado
{
    /// <summary>
    /// The extra property names must match the Binding paths given to the columns in Iniciar, or
    /// those cells stay empty.
    /// </summary>
    private class Modelo : Modelo_DSSeleccion
    {
        public string Tipo { get; set; }
        public string Dataset { get; set; }
        public string Terceros { get; set; }
        public string NombreElemento { get; set; }
    }

    public CContenidos(VInforme wnd) : base(wnd)
    {
    }

    /// <summary>
    /// Columns are cleared first so that the inserts below start from the grid's base column set.
    /// Rows are added only when the user's datasets load without Error. Otherwise the grid still
    /// gets its columns and is bound, with no rows added here.
    /// </summary>
    public void Iniciar()
    {
        LimpiarColumnas();

        if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out var dsu) != GEnums.ResultadoBDOnline.Error)
        {
            foreach (var el in wnd.ACV.GetElementos())
            {
                // Each flag below adds one section, so an element with both fuels and vehicles
                // contributes rows from both methods.
                if (!el.EstaAgregado() && GetElementoSeleccionado(el))
                {
                    // Raw materials, land use, waste and services share ContenidoGeneral, which
                    // keeps only the flows whose Tipo equals the section passed in.
                    if (el.tieneMateriasPrimas)
                        ContenidoGeneral(el, GEnums.TipoSeccion.MateriaPrima, dsu);

                    if (el.tieneCombustibles)
                        ContenidoCombustible(el, dsu);

                    if (el.tieneAlmacenes)
                        ContenidoAlmacen(el, dsu);

                    if (el.tieneFlujosElementales)
                        ContenidoFlujoElemental(el);

                    if (el.tieneTerreno)
                        ContenidoGeneral(el, GEnums.TipoSeccion.UsoTerreno, dsu);

                    if (el.tieneVehiculos)
                        ContenidoVehiculo(el, dsu);

                    if (el.tieneResiduos)
                        ContenidoGeneral(el, GEnums.TipoSeccion.Residuo, dsu);

                    if (el.tieneEnergia)
                        ContenidoEnergia(el, dsu);

                    if (el.tieneProcesos)
                        ContenidoGeneral(el, GEnums.TipoSeccion.Servicio, dsu);

                    // Ecoinvent and subenvironment rows are chosen by element type, not by a flag.
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Ecoinvent)
                        ContenidoEcoinvent(el);

                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Subentorno)
                        ContenidoSubentorno(el);
                }
            }
        }

        // The comparison is culture-aware and case-sensitive. The null-conditional handles null
        // entries, and string.Compare orders a null name before any string.
        dts.Sort((a, b) => string.Compare(a?.Nombre, b?.Nombre, false));

        var tipo = new DataGridTextColumn();
        tipo.Binding = new Binding("Tipo");
        tipo.Header = Traductor.UILocal.Cadena<VInforme>("sf142");
        // The insert indexes assume the grid has at least two columns after LimpiarColumnas.
        // Otherwise Insert throws ArgumentOutOfRangeException.
        wnd.dgSeleccion.Columns.Insert(2, tipo);

        var dset = new DataGridTextColumn();
        dset.Binding = new Binding("Dataset");
        dset.Header = "Dataset";
        wnd.dgSeleccion.Columns.Insert(3, dset);

        var ter = new DataGridTextColumn();
        ter.Binding = new Binding("Terceros");
        ter.Header = Traductor.UILocal.Cadena<VInforme>("sf140");
        wnd.dgSeleccion.Columns.Add(ter);

        var elem = new DataGridTextColumn();
        elem.Binding = new Binding("NombreElemento");
        elem.Header = Traductor.UILocal.Cadena<VInforme>("sf279");
        // After Tipo at 2 and Dataset at 3, this insert gives the order Tipo, Dataset,
        // NombreElemento. The base columns from index 2 onward move three places right, and
        // Terceros stays last.
        wnd.dgSeleccion.Columns.Insert(4, elem);

        wnd.dgSeleccion.DataContext = dts;

        AplicarFormato();
    }

    /// <summary>
    /// Scales the summed impacts in place through the ref parameter, so the caller's CResultado
    /// changes too. It then adds one Modelo per enabled impact row. With three enabled categories,
    /// each flow gives three rows.
    /// </summary>
    private void AgregadosYLista(BaseElementos.Elementos.CElemento el, ref CResultado res, string nombre, string tipo, double DQR, string nombre_ds, bool interno)
    {
        if (!el.EstaAgregado())
        {
            // Allocation is a percentage and repetitions is a count. For example, Asignacion 50
            // and Repeticiones 4 give 50/100 × 4 = 2, which doubles every impact.
            var asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion)/100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
            res.MultiplicarPor(asignacion);
        }
        else
        {
            CalcularFlujoAgregado(ref res, el);
        }

        foreach (DSListaImpactos.LISTARow r in wnd.Paso4.GetListaImpactos().Rows)
        {
            // Only impact rows with sino set produce grid rows.
            if (r.sino)
            {
                // The unit name joins the unit and indicator names. It is passed by ref, so
                // GetValorFinal can replace it to match the value it returns.
                var unidad = Globales.FlujosElementales.GCFactores.GetNombreUnidad((GEnums.Metodos) r.metodo, (GEnums.TipoImpacto) r.impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador((GEnums.Metodos) r.metodo, (GEnums.TipoImpacto) r.impacto);

                // The result matrix is indexed by method and impact. NCantidad is built from the
                // raw matrix value, not from GetValorFinal. A DQR of 0 is stored as null, and
                // Terceros holds "True" or "False".
                dts.Add(new Modelo()
                {
                    Seleccionado = false,
                    Enabled = true,
                    Nombre = nombre,
                    Tipo = tipo,
                    Metodologia = r.nmetodo + ", " + r.nimpacto,
                    CantidadBase = wnd.Paso4.GetValorFinal((GEnums.Metodos)r.metodo, (GEnums.TipoImpacto)r.impacto, res.Get()[r.metodo, r.impacto], ref unidad),
                    IduCantidadBase = Globales.FlujosElementales.GCFactores.GetIdUnidad((GEnums.Metodos)r.metodo, (GEnums.TipoImpacto)r.impacto),
                    Cantidad = wnd.Paso4.GetValorFinal((GEnums.Metodos)r.metodo, (GEnums.TipoImpacto)r.impacto, res.Get()[r.metodo, r.impacto], ref unidad),
                    Unidad = unidad,
                    NCantidad = GFormatos.FDouble.Parse(res.Get()[r.metodo, r.impacto], 5),
                    DQR = DQR == 0 ? null : DQR,
                    Dataset = nombre_ds,
                    Terceros = interno.ToString(),
                    NombreElemento = el.GetDatosBase().Nombre
                });
            }
        }
    }

    /// <summary>
    /// A user dataset id takes precedence over a SytaLia id. An id not found among the user
    /// datasets gives null. A flow with neither id gives "".
    /// </summary>
    private static string GetNombreFuente(DataSetsBase.ACV.FlujoDataset fd, DataSetsBase.DatasetsUsuario dsu)
    {
        var nombre_ds = "";
        if (fd.IdDataset.HasValue)
        {
            dsu.Datasets.TryCogerValor(fd.IdDataset.Value, out var d);
            nombre_ds = d?.Nombre;
        }
        else if(fd.IdSytaLia.HasValue)
        {
            nombre_ds = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[fd.IdSytaLia.Value].Nombre;
        }

        return nombre_ds;
    }

    /// <summary>
    /// Handles every section that has no dedicated calculation class. The per-flow loop runs each
    /// method into one CResultado and labels every row with the same sf52 type text, whatever the
    /// section.
    /// </summary>
    private void ContenidoGeneral(BaseElementos.Elementos.CElemento el, GEnums.TipoSeccion seccion, DataSetsBase.DatasetsUsuario dsu)
    {
        if (el.GetDatosBase().FlujoDatasetFK != null)
        {
            foreach (var fd in el.GetDatosBase().FlujoDatasetFK)
            {
                if (fd.Tipo == seccion)
                {
                    var el2 = new BaseElementos.Elementos.CElementoCalculo(el.GetDataset(), fd, el);

                    var r = new CResultado();
                    // Method enum values are taken as 0 to NumMetodos-1, so each value of the loop
                    // counter is cast straight to GEnums.Metodos.
                    for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                    {
                        el2.CalcularImpactos(ref r, (GEnums.Metodos)i);
                    }

                    AgregadosYLista(el, ref r, fd.Nombre, Traductor.UILocal.Cadena<VInforme>("sf52"), el2.CalcularDQR(), GetNombreFuente(fd, dsu), fd.Interno);
                }
            }
        }
    }

    /// <summary>
    /// Same flow loop as ContenidoGeneral, limited to fuel flows, using CCombustible and the sf64
    /// label.
    /// </summary>
    private void ContenidoCombustible(BaseElementos.Elementos.CElemento el, DataSetsBase.DatasetsUsuario dsu)
    {
        if (el.GetDatosBase().FlujoDatasetFK != null)
        {
            foreach (var fd in el.GetDatosBase().FlujoDatasetFK)
            {
                if (fd.Tipo == GEnums.TipoSeccion.Combustible)
                {
                    var el2 = new CCombustible(el.GetDataset(), fd, el);

                    var r = new CResultado();
                    for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                    {
                        el2.CalcularImpactos(ref r, (GEnums.Metodos)i);
                    }

                    AgregadosYLista(el, ref r, fd.Nombre, Traductor.UILocal.Cadena<VInforme>("sf64"), el2.CalcularDQR(), GetNombreFuente(fd, dsu), fd.Interno);
                }
            }
        }
    }

    /// <summary>
    /// Storage flows go through CAlmacen and are labelled sf82.
    /// </summary>
    private void ContenidoAlmacen(BaseElementos.Elementos.CElemento el, DataSetsBase.DatasetsUsuario dsu)
    {
        if (el.GetDatosBase().FlujoDatasetFK != null)
        {
            foreach (var fd in el.GetDatosBase().FlujoDatasetFK)
            {
                if (fd.Tipo == GEnums.TipoSeccion.Almacen)
                {
                    var el2 = new CAlmacen(el.GetDataset(), fd, el);

                    var r = new CResultado();
                    for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                    {
                        el2.CalcularImpactos(ref r, (GEnums.Metodos)i);
                    }

                    AgregadosYLista(el, ref r, fd.Nombre, Traductor.UILocal.Cadena<VInforme>("sf82"), el2.CalcularDQR(), GetNombreFuente(fd, dsu), fd.Interno);
                }
            }
        }
    }

    /// <summary>
    /// Unlike the dataset sections, every elemental flow is taken without a section filter. The
    /// source column comes from the factor table rather than from the user datasets.
    /// </summary>
    private void ContenidoFlujoElemental(BaseElementos.Elementos.CElemento el)
    {
        if (el.GetDatosBase().FlujoElementalFK != null)
        {
            foreach (var f in el.GetDatosBase().FlujoElementalFK)
            {
                var el2 = new CFlujoElemental(el.GetDataset(), f, el);

                var r = new CResultado();
                for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                {
                    el2.CalcularImpactos(ref r, (GEnums.Metodos)i);
                }

                var compuesto = Globales.FlujosElementales.GCFactores.Tabla[f.IdFlujoElemental];

                // The source text joins the compound's name and second category. For example, name
                // "X" and category "air" give "X @ air".
                AgregadosYLista(el, ref r, f.Nombre, Traductor.UILocal.Cadena<VInforme>("sf81"), el2.CalcularDQR(), compuesto.Nombre + " @ "+ compuesto.Categoria2, f.Interno);
            }
        }
    }

    /// <summary>
    /// Vehicle flows are calculated with CVehiculo and labelled sf74.
    /// </summary>
    private void ContenidoVehiculo(BaseElementos.Elementos.CElemento el, DataSetsBase.DatasetsUsuario dsu)
    {
        if (el.GetDatosBase().FlujoDatasetFK != null)
        {
            foreach (var fd in el.GetDatosBase().FlujoDatasetFK)
            {
                if (fd.Tipo == GEnums.TipoSeccion.Vehiculo)
                {
                    var el2 = new CVehiculo(el.GetDataset(), fd, el);

                    var r = new CResultado();
                    for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                    {
                        el2.CalcularImpactos(ref r, (GEnums.Metodos)i);
                    }

                    AgregadosYLista(el, ref r, fd.Nombre, Traductor.UILocal.Cadena<VInforme>("sf74"), el2.CalcularDQR(), GetNombreFuente(fd, dsu), fd.Interno);
                }
            }
        }
    }

    /// <summary>
    /// Energy flows are calculated with CConsumoEnergia and labelled sf65.
    /// </summary>
    private void ContenidoEnergia(BaseElementos.Elementos.CElemento el, DataSetsBase.DatasetsUsuario dsu)
    {
        if (el.GetDatosBase().FlujoDatasetFK != null)
        {
            foreach (var fd in el.GetDatosBase().FlujoDatasetFK)
            {
                if (fd.Tipo == GEnums.TipoSeccion.Energia)
                {
                    var el2 = new CConsumoEnergia(el.GetDataset(), fd, el);

                    var r = new CResultado();
                    for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                    {
                        el2.CalcularImpactos(ref r, (GEnums.Metodos)i);
                    }

                    AgregadosYLista(el, ref r, fd.Nombre, Traductor.UILocal.Cadena<VInforme>("sf65"), el2.CalcularDQR(), GetNombreFuente(fd, dsu), fd.Interno);
                }
            }
        }
    }

    /// <summary>
    /// Processes two lists, both labelled sf68. Plain ecoinvent flows take their source name from
    /// the Ecoinvent source data. Aggregated flows are calculated with CElAgregado over all the
    /// analysis's elements.
    /// </summary>
    private void ContenidoEcoinvent(BaseElementos.Elementos.CElemento el)
    {
        if (el.GetDatosBase().FlujoEcoinventFK != null)
        {
            foreach (var fe in el.GetDatosBase().FlujoEcoinventFK)
            {
                var el2 = new CElEcoinvent(el.GetDataset(), fe, el);

                var r = new CResultado();
                for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                {
                    el2.CalcularImpactos(ref r, (GEnums.Metodos)i);
                }

                AgregadosYLista(el, ref r, fe.Nombre, Traductor.UILocal.Cadena<VInforme>("sf68"), el2.CalcularDQR(), Globales.Fuentes.GCFuentes.Ecoinvent.GetDatos(fe.IdEcoinvent).Nombre, fe.Interno);
            }
        }

        if (el.GetDatosBase().FlujoEcoinventAgregadoFK != null)
        {
            foreach (var fe in el.GetDatosBase().FlujoEcoinventAgregadoFK)
            {
                var el2 = new CElAgregado(el.GetDataset(), fe, wnd.ACV.GetElementos());

                var r = new CResultado();
                for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                {
                    el2.CalcularImpactos(ref r, (GEnums.Metodos)i);
                }

                // For aggregated flows, both the row name and the source are the name of the
                // dataset element whose Id equals IdElementoAgregado.
                AgregadosYLista(el, ref r, el.GetDataset().Elementos.Find(x => x.Id == fe.IdElementoAgregado).Nombre, Traductor.UILocal.Cadena<VInforme>("sf68"), el2.CalcularDQR(), el.GetDataset().Elementos.Find(x => x.Id == fe.IdElementoAgregado).Nombre, fe.Interno);
            }
        }
    }


    /// <summary>
    /// Adds rows for the subenvironment as a whole rather than per flow, without going through
    /// AgregadosYLista, so no allocation factor is applied here. Dataset and NombreElemento are
    /// left unset, and Terceros comes from the subenvironment record.
    /// </summary>
    private void ContenidoSubentorno(BaseElementos.Elementos.CElemento el)
    {
        var r = new CResultado();
        for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
        {
            // Each method is calculated into a new CResultado and then added into r for that
            // method.
            var res = new CResultado();
            el.GetImpactos(ref res, (GEnums.Metodos)i);
            r.Sumar(res, (GEnums.Metodos)i);
        }

        var subentorno = el.GetDatosBase().SubentornoFK;

        foreach (DSListaImpactos.LISTARow rw in wnd.Paso4.GetListaImpactos().Rows)
        {
            if (rw.sino)
            {
                var unidad = Globales.FlujosElementales.GCFactores.GetNombreUnidad((GEnums.Metodos) rw.metodo, (GEnums.TipoImpacto) rw.impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador((GEnums.Metodos) rw.metodo, (GEnums.TipoImpacto) rw.impacto);

                dts.Add(new Modelo()
                {
                    Seleccionado = false,
                    Enabled = true,
                    Nombre = el.GetDatosBase().Nombre,
                    Tipo = el.GetDatosBase().Tipo.ToString(),
                    Metodologia = rw.nmetodo + ", " + rw.nimpacto,
                    CantidadBase = wnd.Paso4.GetValorFinal((GEnums.Metodos) rw.metodo, (GEnums.TipoImpacto) rw.impacto, r.Get()[rw.metodo, rw.impacto], ref unidad),
                    IduCantidadBase = Globales.FlujosElementales.GCFactores.GetIdUnidad((GEnums.Metodos) rw.metodo, (GEnums.TipoImpacto) rw.impacto),
                    Unidad = unidad,
                    DQR = el.GetDQR(),
                    Terceros = subentorno.Interno.ToString()
                });
            }
        }
    }
}

/// <summary>
/// Adds one row per selected, non-aggregated element and enabled impact, holding the element's
/// total impacts with its type and stage.
/// </summary>
internal class CElementos : CCalculoTabla
{
    private class Modelo : Modelo_DSSeleccion
    {
        public string Tipo { get; set; }
        public string Etapa { get; set; }
    }

    public CElementos(VInforme wnd) : base(wnd)
    {
    }

    public void Iniciar()
    {
        LimpiarColumnas();

        foreach (var el in wnd.ACV.GetElementos())
        {
            if (GetElementoSeleccionado(el) && !el.EstaAgregado())
            {
                var r = new CResultado();
                // The DQR is read once per element and reused for all of that element's rows. A
                // value of 0 becomes null.
                var dqr = el.GetDQR();
                for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                {
                    var rtemp = new CResultado();
                    el.GetImpactos(ref rtemp, (GEnums.Metodos)i);
                    r.Sumar(rtemp, (GEnums.Metodos)i);
                }

                foreach (DSListaImpactos.LISTARow rw in wnd.Paso4.GetListaImpactos().Rows)
                {
                    if (rw.sino)
                    {
                        var unidad = Globales.FlujosElementales.GCFactores.GetNombreUnidad((GEnums.Metodos) rw.metodo, (GEnums.TipoImpacto) rw.impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador((GEnums.Metodos) rw.metodo, (GEnums.TipoImpacto) rw.impacto);

                        dts.Add(new Modelo()
                        {
                            Seleccionado = false,
                            Enabled = true,
                            Nombre = el.GetDatosBase().Nombre,
                            Tipo = el.GetDatosBase().Tipo.ToString(),
                            Etapa = el.GetDatosBase().IdEtapa == null ? "" : el.GetDataset().Entorno.EtapaFK.First(x => x.Id == el.GetDatosBase().IdEtapa).Nombre,
                            Metodologia = rw.nmetodo + ", " + rw.nimpacto,
                            CantidadBase = wnd.Paso4.GetValorFinal((GEnums.Metodos) rw.metodo, (GEnums.TipoImpacto) rw.impacto, r.Get()[rw.metodo, rw.impacto], ref unidad),
                            IduCantidadBase = Globales.FlujosElementales.GCFactores.GetIdUnidad((GEnums.Metodos) rw.metodo, (GEnums.TipoImpacto) rw.impacto),
                            Unidad = unidad,
                            DQR = dqr == 0 ? null : dqr
                        });
                    }
                }
            }
        }

        dts.Sort((a, b) => string.Compare(a?.Nombre, b?.Nombre, false));

        DataGridTextColumn tipo;
        tipo = new DataGridTextColumn();
        tipo.Binding = new Binding("Tipo");
        tipo.Header = Traductor.UILocal.Cadena<VInforme>("sf142");
        wnd.dgSeleccion.Columns.Insert(2, tipo);

        var ets = new DataGridTextColumn();
        ets.Binding = new Binding("Etapa");
        ets.Header = Traductor.UILocal.Cadena<VInforme>("sf275");
        // Both columns are inserted at index 2, so Etapa pushes Tipo to 3 and the order becomes
        // Etapa, Tipo.
        wnd.dgSeleccion.Columns.Insert(2, ets);

        wnd.dgSeleccion.DataContext = dts;

        AplicarFormato();
    }
}
