/*
 * Builds the Paso5 table that splits impacts by inventory section. For each selected element that
 * is not aggregated, it computes the impacts of the element's flows for each TipoSeccion handled
 * here. It scales them by the element's allocation and repetitions and adds them into one
 * CResultado per CPaso5.Tipos slot; Coproducto and Subentorno elements add their full impacts to
 * two further slots. Iniciar chooses between one set of totals for the whole selection and one set
 * per element. It then fills the shared dts list with one row per slot and enabled impact, sorts
 * it and binds it to the grid.
 */
using System;
using System.Windows.Controls;
using BaseElementos;
using BaseElementos.Almacenes;
using BaseElementos.Combustibles;
using BaseElementos.Consumos_energías;
using BaseElementos.Elementos;
using BaseElementos.Flujos_elementales;
using BaseElementos.Totales;
using BaseElementos.Vehículos;
using DataSetsBase;
using DataSetsBase.ACV;
using ElEcoinvent;
using GEnums;
using Globales;
using static Globales.FlujosElementales;
using Traductor;
using static BaseElementos.Totales.CResultado;
using static Traductor.UILocal;

namespace InformeTablas.Paso5
{
    class CSecciones: CCalculoTabla
    {
        public CSecciones(VInforme wnd) : base(wnd)
        {
        }

        /// <summary>
        /// Per-element mode runs only when chk1por1.IsChecked is exactly true, so an unchecked or
        /// indeterminate (null) box gives the combined totals. Iniciar1a1 inserts its extra grid
        /// column after LimpiarColumnas has run here.
        /// </summary>
        public void Iniciar()
        {
            LimpiarColumnas();

            if(wnd.chk1por1.IsChecked == true) 
                Iniciar1a1();
            else
                IniciarNormal();

            // Sorting by Nombre puts rows of the same section next to each other; string.Compare
            // accepts null names and places them before any text.
            dts.Sort((a, b) => string.Compare(a?.Nombre, b?.Nombre));

            // The list is sorted before it is bound, so the grid shows the sorted order, and
            // AplicarFormato runs only once the grid has its data.
            wnd.dgSeleccion.DataContext = dts;
            AplicarFormato();
        }

        /// <summary>
        /// One accumulator per slot is shared by all elements, so each row holds the sum over the
        /// whole selection. The first pass loads sections, and a second pass adds Coproducto and
        /// Subentorno totals.
        /// </summary>
        void IniciarNormal()
        {
            // Every slot gets its own empty CResultado up front, so a slot that no element adds to
            // still yields its rows.
            CResultado[] res = new CResultado[(int)CPaso5.Tipos.MAX_MALOS];
            for(byte i=0; i<(int)CPaso5.Tipos.MAX_MALOS; i++)
                res[i] = new CResultado();

            // Each tiene flag gates one loader, and the loader itself also filters the element's
            // flows by TipoSeccion. Aggregated elements are skipped here and in the second pass.
            foreach (CElemento elgen in wnd.ACV.GetElementos())
                if (GetElementoSeleccionado(elgen))
                    if (!elgen.EstaAgregado())
                    {
                         if(elgen.tieneMateriasPrimas)
                            CargarGeneral(elgen, TipoSeccion.MateriaPrima, (byte)CPaso5.Tipos.MaMateriasPrimas, ref res);

                        if (elgen.tieneCombustibles)
                            CargarCombustibles(elgen, ref res);

                        if(elgen.tieneAlmacenes)
                            CargarAlmacenes(elgen, ref res);

                        if(elgen.tieneFlujosElementales)
                            CargarFlujosElementales(elgen, ref res);

                        if(elgen.tieneTerreno)
                            CargarGeneral(elgen, TipoSeccion.UsoTerreno, (byte)CPaso5.Tipos.MaTerreno, ref res);

                        if(elgen.tieneVehiculos)
                            CargarVehiculos(elgen, ref res);

                        if(elgen.tieneResiduos)
                            CargarGeneral(elgen, TipoSeccion.Residuo, (byte)CPaso5.Tipos.MaResiduos, ref res);

                        if(elgen.tieneEnergia)
                            CargarEnergias(elgen, ref res);

                        if(elgen.tieneProcesos)
                            CargarGeneral(elgen, TipoSeccion.Servicio, (byte)CPaso5.Tipos.MaProcesos, ref res);

                        // Ecoinvent flows are chosen by the element's type, not by a tiene flag.
                        if (elgen.GetDatosBase().Tipo == TipoElemento.Ecoinvent)
                            CargarEcoinvent(elgen, ref res);
                    }                    


            // A Coproducto or Subentorno element that also has section flags was already loaded in
            // the first pass, so its flows reach both passes.
            foreach (CElemento elt in wnd.ACV.GetElementos())
                if(elt.GetDatosBase().Tipo == TipoElemento.Coproducto || elt.GetDatosBase().Tipo == TipoElemento.Subentorno)
                    if (GetElementoSeleccionado(elt))
                        if (!elt.EstaAgregado())
                        {
                            // A Coproducto gathers its impacts method by method with the
                            // per-method Sumar, and the sum goes to the MaTransporte slot. A
                            // Subentorno takes all methods in a single GetImpactos call and goes
                            // to MaProducto.
                            if(elt.GetDatosBase().Tipo == TipoElemento.Coproducto)
                            {
                                CResultado cResultado = new CResultado();
                                for (byte metodo = 0; metodo < (int)Metodos.MAXV; metodo++)
                                {
                                    CResultado resM = new CResultado();
                                    elt.GetImpactos(ref resM, (Metodos)metodo);
                                    cResultado.Sumar(resM, (Metodos)metodo);
                                }                                

                                res[(int)CPaso5.Tipos.MaTransporte].Sumar(cResultado);                                
                            }                            
                            else
                            {
                                CResultado cResultado = new CResultado();
                                elt.GetImpactos(ref cResultado);
                                res[(int)CPaso5.Tipos.MaProducto].Sumar(cResultado);
                            }
                        }


            // The names are read as arrNombres[i] for slot index i, so their order must follow the
            // numbering of CPaso5.Tipos. If MAX_MALOS is larger than the array, arrNombres[i]
            // throws IndexOutOfRangeException.
            string[] arrNombres = [Cadena<VInforme>("sf52"),
                Cadena<VInforme>("sf64"), Cadena<VInforme>("sf82"), Cadena<VInforme>("sf81"), Cadena<VInforme>("sf72"),
                Cadena<VInforme>("sf74"), Cadena<VInforme>("sf66"), Cadena<VInforme>("sf65"), Cadena<VInforme>("sf68"),
                "Ecoinvent", Cadena<VInforme>("sf194")+"s", Cadena<VInforme>("sf245")];

            // Each slot yields one row for each impact row whose sino is true. With 3 enabled
            // impacts, the table has 3 × MAX_MALOS rows.
            for (int i=0; i<(int)CPaso5.Tipos.MAX_MALOS; i++)
                foreach (DSListaImpactos.LISTARow listaRow in wnd.Paso4.GetListaImpactos().Rows)
                    if(listaRow.sino)
                    {                       
                        // The unit text is the unit name followed by the indicator unit name.
                        // GetValorFinal takes it by ref and may rewrite it.
                        string unidadIndicador = GCFactores.GetNombreUnidad((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto) + GCFactores.GetNombreUnidadIndicador((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto);

                        // The initializer assigns in order: CantidadBase calls GetValorFinal
                        // before Unidad is set, so Unidad receives the unit text as GetValorFinal
                        // left it. The value is read from res[i].Get() at [metodo, impacto].
                        dts.Add(new Modelo_DSSeleccion() 
                        {
                            Seleccionado = false, Enabled = true,
                            Nombre = arrNombres[i],
                            Metodologia = listaRow.nmetodo+", "+listaRow.nimpacto,
                            CantidadBase = wnd.Paso4.GetValorFinal((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto, res[i].Get()[listaRow.metodo, listaRow.impacto], ref unidadIndicador),
                            IduCantidadBase = GCFactores.GetIdUnidad((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto),
                            Unidad = unidadIndicador
                        });
                    }
        }

        /// <summary>
        /// Only Iniciar1a1 creates this subclass. Its NombreElemento feeds the column inserted
        /// there, and base Modelo_DSSeleccion rows carry no such property.
        /// </summary>
        private class Modelo: Modelo_DSSeleccion
        {
            public string NombreElemento {get; set;}
        }

        /// <summary>
        /// Fresh accumulators are made for each element, so each row holds only that element's
        /// impacts. The same loaders run as in IniciarNormal, and Coproducto and Subentorno totals
        /// are added in the same loop.
        /// </summary>
        public void Iniciar1a1()
        {            
            string[] arrNombres = [Cadena<VInforme>("sf52"),
                Cadena<VInforme>("sf64"), Cadena<VInforme>("sf82"), Cadena<VInforme>("sf81"), Cadena<VInforme>("sf72"),
                Cadena<VInforme>("sf74"), Cadena<VInforme>("sf66"), Cadena<VInforme>("sf65"), Cadena<VInforme>("sf68"),
                "Ecoinvent", Cadena<VInforme>("sf194")+"s", Cadena<VInforme>("sf245")];


            // The accumulators are allocated before the selection and aggregation checks, so they
            // are also created for elements that are then skipped.
            foreach(CElemento el in wnd.ACV.GetElementos())
            {
                CResultado[] res = new CResultado[(int)CPaso5.Tipos.MAX_MALOS];
                for (byte i = 0; i < (int)CPaso5.Tipos.MAX_MALOS; i++)
                    res[i] = new CResultado();

                if (GetElementoSeleccionado(el))
                    if (!el.EstaAgregado())
                    {
                        if (el.tieneMateriasPrimas)
                            CargarGeneral(el, TipoSeccion.MateriaPrima, (byte)CPaso5.Tipos.MaMateriasPrimas, ref res);

                        if (el.tieneCombustibles)
                            CargarCombustibles(el, ref res);

                        if (el.tieneAlmacenes)
                            CargarAlmacenes(el, ref res);

                        if (el.tieneFlujosElementales)
                            CargarFlujosElementales(el, ref res);

                        if (el.tieneTerreno)
                            CargarGeneral(el, TipoSeccion.UsoTerreno, (byte)CPaso5.Tipos.MaTerreno, ref res);

                        if (el.tieneVehiculos)
                            CargarVehiculos(el, ref res);

                        if (el.tieneResiduos)
                            CargarGeneral(el, TipoSeccion.Residuo, (byte)CPaso5.Tipos.MaResiduos, ref res);

                        if (el.tieneEnergia)
                            CargarEnergias(el, ref res);

                        if (el.tieneProcesos)
                            CargarGeneral(el, TipoSeccion.Servicio, (byte)CPaso5.Tipos.MaProcesos, ref res);

                        if (el.GetDatosBase().Tipo == TipoElemento.Ecoinvent)
                            CargarEcoinvent(el, ref res);

                        if (el.GetDatosBase().Tipo == TipoElemento.Coproducto || el.GetDatosBase().Tipo == TipoElemento.Subentorno)
                        {
                            if (el.GetDatosBase().Tipo == TipoElemento.Coproducto)
                            {
                                CResultado cResultado = new CResultado();
                                for (byte metodo = 0; metodo < (int)Metodos.MAXV; metodo++)
                                {
                                    CResultado resM = new CResultado();
                                    el.GetImpactos(ref resM, (Metodos)metodo);
                                    cResultado.Sumar(resM, (Metodos)metodo);
                                }

                                res[(int)CPaso5.Tipos.MaTransporte].Sumar(cResultado);
                            }
                            else
                            {
                                CResultado cResultado = new CResultado();
                                el.GetImpactos(ref cResultado);
                                res[(int)CPaso5.Tipos.MaProducto].Sumar(cResultado);
                            }
                        }

                        // Rows are added inside the selection check, so unselected or aggregated
                        // elements get none. N selected elements with 3 enabled impacts give N ×
                        // MAX_MALOS × 3 rows.
                        for (int i = 0; i < (int)CPaso5.Tipos.MAX_MALOS; i++)
                            foreach (DSListaImpactos.LISTARow listaRow in wnd.Paso4.GetListaImpactos().Rows)
                                if (listaRow.sino)
                                {
                                    string unidadIndicador = GCFactores.GetNombreUnidad((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto) + GCFactores.GetNombreUnidadIndicador((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto);

                                    // NombreElemento comes from the element's datos base Nombre,
                                    // which tells rows of the same section apart across elements.
                                    dts.Add(new Modelo { Seleccionado = false, Enabled = true, Nombre = arrNombres[i], NombreElemento = el.GetDatosBase().Nombre, Metodologia = listaRow.nmetodo + ", " + listaRow.nimpacto, CantidadBase = wnd.Paso4.GetValorFinal((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto, res[i].Get()[listaRow.metodo, listaRow.impacto], ref unidadIndicador), IduCantidadBase = GCFactores.GetIdUnidad((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto), Unidad = unidadIndicador });
                                }
                    }
                    

                
            }

            // The new column binds NombreElemento by name and sits at index 1, after the first
            // existing column.
            DataGridTextColumn columna = new DataGridTextColumn() { Binding = new System.Windows.Data.Binding("NombreElemento"), Header = Cadena<VInforme>("sf279") };

            wnd.dgSeleccion.Columns.Insert(1, columna);
        }

        /// <summary>
        /// This loader is shared by the MateriaPrima, UsoTerreno, Residuo and Servicio sections,
        /// and idxRes picks the slot that receives the totals. Each flow of the matching
        /// TipoSeccion is wrapped in a CElementoCalculo and computed once per method.
        /// </summary>
        static void CargarGeneral(CElemento el, TipoSeccion seccion, byte idxRes, ref CResultado[] res)
        {
            foreach(FlujoDataset fds in el.GetDatosBase().FlujoDatasetFK)
                if (fds.Tipo == seccion)
                {
                    CCalculable cel = new CElementoCalculo(el.GetDataset(), fds, el);

                    // Every method from 0 to MAXV−1 gets its own fresh eta, so one method's result
                    // never leaks into another's scaling.
                    for(byte metodo=0; metodo < (int)Metodos.MAXV; metodo++)
                    {
                        CResultado eta = new CResultado();
                        cel.CalcularImpactos(ref eta, (Metodos)metodo);
                        // The factor is Asignacion / 100 times Repeticiones, both read through
                        // GetValor with their unit ids. With Asignacion 40 and Repeticiones 5, the
                        // factor is 0.4 × 5 = 2.0. A zero in either gives 0, which removes the
                        // flow's contribution. The factor does not depend on method or flow.
                        double asignacion = (el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100.0) * (el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones));                        
                        // The factor is applied only to this method's values, and then the whole
                        // eta is added to the slot.
                        eta.MultiplicarPor(asignacion, (Metodos)metodo);
                        res[idxRes].Sumar(eta);
                    }
                }
        }

        /// <summary>
        /// Same pattern as CargarGeneral, but Combustible flows are wrapped in CCombustible and
        /// always go to the MaCombustibles slot.
        /// </summary>
        static void CargarCombustibles(CElemento el, ref CResultado[] res)
        {
            foreach (FlujoDataset fds in el.GetDatosBase().FlujoDatasetFK)
                if (fds.Tipo == TipoSeccion.Combustible)
                {
                    CCalculable cel = new CCombustible(el.GetDataset(), fds, el);

                    for (byte metodo = 0; metodo < (int)Metodos.MAXV; metodo++)
                    {
                        CResultado eta = new CResultado();
                        cel.CalcularImpactos(ref eta, (Metodos)metodo);
                        double asignacion = (el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100.0) * (el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones));
                        eta.MultiplicarPor(asignacion, (Metodos)metodo);
                        res[(int)CPaso5.Tipos.MaCombustibles].Sumar(eta);
                    }
                }
        }

        /// <summary>
        /// Almacen flows are wrapped in CAlmacen, scaled by the same allocation × repetitions
        /// factor, and summed into MaAlmacenes.
        /// </summary>
        static void CargarAlmacenes(CElemento el, ref CResultado[] res)
        {
            foreach (FlujoDataset fds in el.GetDatosBase().FlujoDatasetFK)
                if (fds.Tipo == TipoSeccion.Almacen)
                {
                    CCalculable cel = new CAlmacen(el.GetDataset(), fds, el);

                    for (byte metodo = 0; metodo < (int)Metodos.MAXV; metodo++)
                    {
                        CResultado eta = new CResultado();
                        cel.CalcularImpactos(ref eta, (Metodos)metodo);
                        double asignacion = (el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100.0) * (el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones));
                        eta.MultiplicarPor(asignacion, (Metodos)metodo);
                        res[(int)CPaso5.Tipos.MaAlmacenes].Sumar(eta);
                    }
                }
        }

        /// <summary>
        /// Elementary flows come from their own FlujoElementalFK list and are not filtered by
        /// TipoSeccion, so every entry counts towards MaFEs.
        /// </summary>
        static void CargarFlujosElementales(CElemento el, ref CResultado[] res)
        {
            // A null list means the element has no elementary flows, and the loop is skipped.
            if (el.GetDatosBase().FlujoElementalFK != null)
                foreach (FlujoElemental fel in el.GetDatosBase().FlujoElementalFK)
                {
                    CCalculable cel = new CFlujoElemental(el.GetDataset(), fel, el);

                    for (byte metodo = 0; metodo < (int)Metodos.MAXV; metodo++)
                    {
                        CResultado eta = new CResultado();
                        cel.CalcularImpactos(ref eta, (Metodos)metodo);
                        double asignacion = (el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100.0) * (el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones));
                        eta.MultiplicarPor(asignacion, (Metodos)metodo);
                        res[(int)CPaso5.Tipos.MaFEs].Sumar(eta);
                    }
                }
        }

        /// <summary>
        /// Vehiculo flows are wrapped in CVehiculo and summed into MaVehiculos, scaled by the same
        /// factor.
        /// </summary>
        static void CargarVehiculos(CElemento el, ref CResultado[] res)
        {
            foreach (FlujoDataset fds in el.GetDatosBase().FlujoDatasetFK)
                if (fds.Tipo == TipoSeccion.Vehiculo)
                {
                    CCalculable cel = new CVehiculo(el.GetDataset(), fds, el);

                     for(byte metodo=0; metodo < (int)Metodos.MAXV; metodo++)
                    {
                        CResultado eta = new CResultado();
                        cel.CalcularImpactos(ref eta, (Metodos)metodo);
                        double asignacion = (el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100.0) * (el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones));                        
                        eta.MultiplicarPor(asignacion, (Metodos)metodo);
                        res[(int)CPaso5.Tipos.MaVehiculos].Sumar(eta);
                    }
                }
        }

        /// <summary>
        /// Energia flows are wrapped in CConsumoEnergia and summed into MaEnergias.
        /// </summary>
        static void CargarEnergias(CElemento el, ref CResultado[] res)
        {
            foreach (FlujoDataset fds in el.GetDatosBase().FlujoDatasetFK)
                if (fds.Tipo == TipoSeccion.Energia)
                {
                    CCalculable cel = new CConsumoEnergia(el.GetDataset(), fds, el);

                    for (byte metodo = 0; metodo < (int)Metodos.MAXV; metodo++)
                    {
                        CResultado eta = new CResultado();
                        cel.CalcularImpactos(ref eta, (Metodos)metodo);
                        double asignacion = (el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100.0) * (el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones));
                        eta.MultiplicarPor(asignacion, (Metodos)metodo);
                        res[(int)CPaso5.Tipos.MaEnergias].Sumar(eta);
                    }
                }
        }

        /// <summary>
        /// This loader is an instance method because the aggregated flows need wnd.ACV. Both plain
        /// and aggregated Ecoinvent flows are added to the single MaEcoinvent slot.
        /// </summary>
        void CargarEcoinvent(CElemento el, ref CResultado[] res)
        {
            foreach (FlujoEcoinvent fds in el.GetDatosBase().FlujoEcoinventFK)
            {
                CCalculable cel = new CElEcoinvent(el.GetDataset(), fds, el);

                for (byte metodo = 0; metodo < (int)Metodos.MAXV; metodo++)
                {
                    CResultado eta = new CResultado();
                    cel.CalcularImpactos(ref eta, (Metodos)metodo);
                    double asignacion = (el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100.0) * (el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones));
                    eta.MultiplicarPor(asignacion, (Metodos)metodo);
                    res[(int)CPaso5.Tipos.MaEcoinvent].Sumar(eta);
                }
            }

            // Aggregated Ecoinvent flows are read only when their list is not null.
            if (el.GetDatosBase().FlujoEcoinventAgregadoFK != null)
                foreach (FlujoEcoinventAgregado fds in el.GetDatosBase().FlujoEcoinventAgregadoFK)
                {
                    // CElAgregado is given the ACV's whole element list rather than just this
                    // element, while the scaling factor still comes from el.
                    CCalculable cel = new ElEcoinvent.CElAgregado(el.GetDataset(), fds, wnd.ACV.GetElementos());

                    for (byte metodo = 0; metodo < (int)Metodos.MAXV; metodo++)
                    {
                        CResultado eta = new CResultado();
                        cel.CalcularImpactos(ref eta, (Metodos)metodo);
                        double asignacion = (el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100.0) * (el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones));
                        eta.MultiplicarPor(asignacion, (Metodos)metodo);
                        res[(int)CPaso5.Tipos.MaEcoinvent].Sumar(eta);
                    }
                }
        }
    }
}
