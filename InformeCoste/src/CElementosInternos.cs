/*
 * Builds the per-flow cost table that sits under each element in the cost report. CargarInforme
 * collects the ids of elements that are not aggregated, then four loaders walk the study dataset's
 * element rows and their flow collections. Each loader prices one flow at a time with the
 * calculator for its kind under the cost method, converts the result from SI into the report's
 * currency unit and builds a " ; "-separated detail text. It then appends one ELEMENTOS_INTERNOS
 * row to the report dataset. CElementos calls CargarInforme before it adds its own rows, because
 * it checks this table to mark which elements have internal flows.
 */
using System;
using System.Collections.Generic;
using static Globales.Fuentes;
using static Globales.Unidades;
using static Globales.FlujosElementales;
using CicloVida;
using GEnums;
using BaseElementos.Totales;
using BaseElementos.Elementos;
using BaseElementos.Vehículos;
using BaseElementos.Combustibles;
using BaseElementos.Consumos_energías;
using BaseElementos.Flujos_elementales;
using BaseElementos.Almacenes;
using ElEcoinvent;
using DataSetsBase.ACV;

namespace InformeCoste
{
    /// <summary>
    /// Fills ELEMENTOS_INTERNOS with one row per flow of a non-aggregated element: datasets and
    /// other sections, vehicles, database processes and elementary flows.
    /// </summary>
    class CElementosInternos
    {
        /// <summary>
        /// Rows are filled first, then the page is registered with the viewer under the name
        /// "ElementosInternosDatos".
        /// </summary>
        public static void CargarInforme(VisorInforme informe)
        {
            CargarDatos(informe);
            informe.CargarPagina("ElementosInternosDatos", "ElementosInternosDatos");
        }
        static void CargarDatos(VisorInforme informe)
        {
            // Ids of elements that are not aggregated; flows belonging to any other element are
            // left out of the table.
            List<int> noagregados = new List<int>();
            // The filter is built from the cycle's CElemento objects, but the loaders walk the
            // dataset's Elemento rows, so the two are linked only by matching ids.
            foreach (CElemento el in informe.GetCicloVida().GetElementos())
            {
                if (el.EstaAgregado() == false)
                {
                    // An id can be added twice if two non-aggregated elements share it with
                    // different types; this is harmless, because the loaders only test whether an
                    // id is present.
                    noagregados.Add(el.GetDatosBase().Id);
                }
            }

            // Rows are appended in this order, so within the table the general flows come before
            // vehicles, database processes and elementary flows.
            CargarGeneral(informe,noagregados);
            CargarVehiculos(informe, noagregados);
            CargarEcoinvent(informe, noagregados);
            CargarFlujosElementales(informe, noagregados);

            noagregados.Clear();
        }

        /// <summary>
        /// Writes one row per non-vehicle dataset flow. Its name column is the source's name, or
        /// null when no source is found.
        /// </summary>
        static void CargarGeneral(VisorInforme informe, List<int> noagregados)
        {
            CCicloVida ciclo = informe.GetCicloVida();

            // The user datasets are loaded once here and looked up per flow below. CargarVehiculos
            // loads them again on its own.
            DataSetsBase.DatasetsUsuario dsUsu;
            // If loading the user datasets is cancelled, no general-flow rows are added, but the
            // other loaders still run.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out dsUsu) == GEnums.ResultadoBDOnline.Error)
                return;

            // An element whose FlujoDatasetFK is null has no dataset flows and adds no rows.
            foreach (DataSetsBase.ACV.Elemento el in ciclo.GetDataset().Elementos)
            {
                if (el.FlujoDatasetFK != null)
                {
                    foreach (DataSetsBase.ACV.FlujoDataset r in el.FlujoDatasetFK)
                    {
                        // Vehicle flows are left to CargarVehiculos, which formats them
                        // differently.
                        if (r.Tipo != TipoSeccion.Vehiculo)
                        {
                            // IndexOf scans the whole id list for every flow, so the work grows
                            // with flows times elements.
                            if (noagregados.IndexOf(r.IdElemento) != -1)
                            {
                    
                            
                                // A new CResultado is created for each flow, so each row's total
                                // holds only that flow's cost and never a running sum.
                                CResultado total = new CResultado();
                                // Cost is computed only for the CPU method; a section type with no
                                // case in GetTotalPorSeccion leaves the total at its initial
                                // value.
                                GetTotalPorSeccion(total, ciclo.GetDataset(), r, Metodos.Coste);

                                // The result grid is indexed by method and impact; only the cost
                                // cell under the cost method is read and converted from SI into
                                // the unit picked for the report.
                                double valor = Globales.Unidades.GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), total.Get()[(int)Metodos.Coste, (int)TipoImpacto.coste]);
                                string unidad = GCUnidades.GetNombreUnidad(informe.GetIdUnidadCoste());
                            
                                DataSetsBase.Fuentes_Comunes.FuenteBase fuente = null;
                                DataSetsBase.Fuentes.Dataset dsElementos = null;
                                // A user dataset id takes precedence over the shared-source id;
                                // with neither, the source is null and the name column is null.
                                if (r.IdDataset != null)
                                {
                                    // The dataset is found by its id among the user datasets
                                    // loaded above. The source then refers to whatever that lookup
                                    // wrote into dsElementos.
                                    dsUsu.Datasets.TryCogerValor((uint)r.IdDataset, out dsElementos);
                                    fuente = dsElementos; 
                                }
                                else if (r.IdSytaLia != null)                            
                                    fuente = GCFuentes.SytaLia.GetDS.Datasets[(uint)r.IdSytaLia];  
                                 
                                // The detail text is built as segments joined by " ; ": quantity,
                                // optional second unit and quantity, functional unit amount,
                                // allocation percentage and the flow's own cost converted to the
                                // report currency.
                                string cadFichero =ciclo.GetDataset().GetValor(r.Cantidad,r.IdtCantidad).ToString() + " " + GCUnidades.GetNombreUnidad(r.IduCantidad);
                                // With no source, both the divisor segment and the second quantity
                                // are skipped, even if the flow holds a second quantity.
                                if (fuente != null)
                                {
                                    // A second quantity from the flow is shown only when the
                                    // source has no unit of its own for it; otherwise the source's
                                    // unit is used as the divisor.
                                    if (fuente.IdUnidadPara2 == null)
                                    {
                                        // For example, a quantity of 10 in unit A, with second
                                        // unit B and a second quantity of 5 in unit C, gives "10 A
                                        // / B ; 5 C".
                                        if (r.Idu2Cantidad != null)
                                        {
                                            cadFichero += " / " + GCUnidades.GetNombreUnidad((byte)r.Idu2Cantidad);
                                            cadFichero += " ; " + ciclo.GetDataset().GetValor((double)r.Cantidad2, r.IdtCantidad2).ToString() + " " + GCUnidades.GetNombreUnidad((byte)r.IduCantidad2);
                                        }
                                    }
                                    
                                    // In this branch Cantidad2, IdtCantidad2 and IduCantidad2 must
                                    // be set, because casting a null nullable value throws
                                    // InvalidOperationException.
                                    if (fuente.IdUnidadPara2 != null)
                                    {
                                        cadFichero += " / " + GCUnidades.GetNombreUnidad((byte)fuente.IdUnidadPara2);
                                        cadFichero += " ; " + ciclo.GetDataset().GetValor((double)r.Cantidad2, r.IdtCantidad2).ToString() + " " + GCUnidades.GetNombreUnidad((byte)r.IduCantidad2);
                                    }
                                }
                                // The functional-unit amount is named through the GetNombreUnidad
                                // overload that also takes the study dataset, not the one used for
                                // the other units.
                                cadFichero += " ; " + Traductor.ResC.CadenaV("sf256") + " " + ciclo.GetDataset().GetValor(r.CantidadUA, r.IdtCantidadUA).ToString() + " " + GCUnidades.GetNombreUnidad(ciclo.GetDataset(), r.IduCantidadUA);
                                // The allocation value is printed as stored, followed by "%",
                                // without any conversion.
                                cadFichero += " ; " + Traductor.ResC.CadenaV("sf135") + " " + ciclo.GetDataset().GetValor(r.Asignacion, r.IdtAsignacion).ToString() + "%";
                                // The flow's own cost is first brought to SI from its own unit,
                                // then into the report currency, so it can be compared with the
                                // computed total in the last column.
                                cadFichero += " ; +" + Globales.Unidades.GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), Globales.Unidades.GCUnidades.ConvertirSI(r.IduCoste, ciclo.GetDataset().GetValor(r.Coste, r.IdtCoste))).ToString() + " " + unidad;
                            
                                // The last column uses "N2", which adds group separators, unlike
                                // the "F2" used for element totals.
                                informe.GetDSInforme().ELEMENTOS_INTERNOS.AddELEMENTOS_INTERNOSRow(r.IdElemento, r.Id, (byte)r.Tipo, fuente != null ? fuente.Nombre : null, r.Descripcion,
                                    cadFichero, valor.ToString("N2") + " " + unidad);                 
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the flow to the calculator for its section type. Several types share
        /// CElementoCalculo, and vehicles have no case here.
        /// </summary>
        static void GetTotalPorSeccion(CResultado total, DataSetsBase.DatasetACV acv, FlujoDataset r, Metodos metodo)
        {
            // Each calculator is built from the study dataset and the flow, and adds its result
            // into total through ref.
            switch (r.Tipo)
            {
                case TipoSeccion.Almacen:
                    new CAlmacen(acv, r).CalcularImpactos(ref total, metodo);
                    break;
                case TipoSeccion.Combustible:
                    new CCombustible(acv, r).CalcularImpactos(ref total, metodo);
                    break;
                case TipoSeccion.Energia:
                    new CConsumoEnergia(acv, r).CalcularImpactos(ref total, metodo);
                    break;
                case TipoSeccion.MateriaPrima:
                    new CElementoCalculo(acv, r).CalcularImpactos(ref total,metodo);
                    break;
                case TipoSeccion.Residuo:
                    new CElementoCalculo(acv, r).CalcularImpactos(ref total,metodo);
                    break;
                case TipoSeccion.Servicio:
                    new CElementoCalculo(acv, r).CalcularImpactos(ref total, metodo);
                    break;
                case TipoSeccion.UsoTerreno:
                    new CElementoCalculo(acv, r).CalcularImpactos(ref total, metodo);
                    break;
            }
        }

        /// <summary>
        /// Vehicle flows show fuel per unit, cargo, trips and either passengers or allocation,
        /// instead of the general layout.
        /// </summary>
        static void CargarVehiculos(VisorInforme informe, List<int> noagregados)
        {
            // Vehicle flows are priced directly with CVehiculo, because GetTotalPorSeccion has no
            // vehicle case.
            CCicloVida ciclo = informe.GetCicloVida();

            DataSetsBase.DatasetsUsuario dsUsu;
            // If loading the user datasets is cancelled, no vehicle rows are added, but the
            // database-process and elementary-flow loaders still run.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out dsUsu) == GEnums.ResultadoBDOnline.Error)
                return;

            foreach (DataSetsBase.ACV.Elemento el in ciclo.GetDataset().Elementos)            
            {
                if (el.FlujoDatasetFK != null)
                {
                    foreach (DataSetsBase.ACV.FlujoDataset r in el.FlujoDatasetFK)
                    {
                        if (r.Tipo == TipoSeccion.Vehiculo)
                        {
                            if (noagregados.IndexOf(r.IdElemento) != -1)
                            {
                    
                            
                                CResultado total = new CResultado();
                                // Like the general flows, only the cost method is computed, on a
                                // fresh total for each flow.
                                new CVehiculo(ciclo.GetDataset(), r).CalcularImpactos(ref total, Metodos.Coste);

                                double valor = Globales.Unidades.GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), total.Get()[(int)Metodos.Coste, (int)TipoImpacto.coste]);
                                string unidad = Globales.Unidades.GCUnidades.GetNombreUnidad(informe.GetIdUnidadCoste());
                            
                                // The vehicle name starts as an empty string, so a flow with no
                                // source shows an empty name here rather than the null written by
                                // CargarGeneral.
                                string vehiculo = "";
                                string cadFichero = "";
                                // The per-passenger flag starts false and can be set first from
                                // the source and then from the flow itself.
                                bool bPorPasajero = false;
                                DataSetsBase.Fuentes.Dataset dsElementos = null;
                                DataSetsBase.Fuentes_Comunes.FuenteBase fuente = null;

                                if (r.IdDataset != null)
                                {
                                    dsUsu.Datasets.TryCogerValor((uint)r.IdDataset, out dsElementos);
                                    fuente = dsElementos;
                                }
                                else if (r.IdSytaLia != null)
                                    fuente = GCFuentes.SytaLia.GetDS.Datasets[(uint)r.IdSytaLia];  
                            
                                if (fuente != null)
                                {
                                    // The vehicle column takes the source's name whatever section
                                    // the source belongs to.
                                    vehiculo = fuente.Nombre;
                                    // Only vehicle sources carry the per-passenger flag; for any
                                    // other source it stays false.
                                    if (fuente.Seccion == TipoSeccion.Vehiculo)
                                        bPorPasajero = fuente.Vehiculo_FK.PorPasajero;
                                }

                                // When a fuel unit is set, the flow's own per-passenger flag
                                // replaces the value read from the source.
                                if (r.VehiculoFK.IduCombustible != null)
                                {
                                    // The fuel segment needs CantidadCombustible and Idu2Cantidad
                                    // set, because both are cast from nullable values. For
                                    // example, 5 in unit L per unit km gives "5 L / km".
                                    cadFichero = ciclo.GetDataset().GetValor((double)r.VehiculoFK.CantidadCombustible, r.VehiculoFK.IdtCantidadCombustible).ToString() + " " + GCUnidades.GetNombreUnidad((byte)r.VehiculoFK.IduCombustible);
                                    cadFichero += " / " + GCUnidades.GetNombreUnidad((byte)r.Idu2Cantidad);
                                    // PorPasajero must be set whenever a fuel unit is, since the
                                    // cast throws on null; its value also decides below how the
                                    // allocation is printed.
                                    bPorPasajero = (bool)r.VehiculoFK.PorPasajero;
                                    // The per-passenger marker goes right after the divisor unit,
                                    // before the " ; " that closes the fuel segment.
                                    if (bPorPasajero == true)
                                        cadFichero += " " + Traductor.ResC.Cadena("per psg.|Mt.");
                                    cadFichero += " ; ";
                                }

                                // Shown as "(cargo [+ second cargo]) * trips", e.g. (10 t + 2 t) *
                                // 3 trips.
                                cadFichero += "(" + ciclo.GetDataset().GetValor(r.Cantidad,r.IdtCantidad).ToString() + " " + GCUnidades.GetNombreUnidad(r.IduCantidad);
                         
                                // Only Cantidad2 is checked, but IduCantidad2 is cast too, so both
                                // must be set together.
                                if (r.Cantidad2 != null)
                                    cadFichero += " + " + ciclo.GetDataset().GetValor((double)r.Cantidad2, r.IdtCantidad2).ToString() + " " + GCUnidades.GetNombreUnidad((byte)r.IduCantidad2);

                                // The trip count closes the bracket opened for the cargo, followed
                                // by the translated word for trips.
                                cadFichero += ") * " + ciclo.GetDataset().GetValor(r.VehiculoFK.Viajes, r.VehiculoFK.IdtViajes).ToString() + " " + Traductor.ResC.CadenaV("sf192");
                                cadFichero += " ; " + Traductor.ResC.CadenaV("sf256") + " " + ciclo.GetDataset().GetValor(r.CantidadUA, r.IdtCantidadUA).ToString() + " " + GCUnidades.GetNombreUnidad(ciclo.GetDataset(), r.IduCantidadUA);
                                // For per-passenger vehicles the allocation value is shown as a
                                // passenger or tonne count rather than a percentage.
                                if (bPorPasajero == true)
                                    cadFichero += " ; " + Traductor.ResC.Cadena("Passengers or Mt.") + ciclo.GetDataset().GetValor(r.Asignacion, r.IdtAsignacion).ToString();
                                else
                                    cadFichero += " ; " + Traductor.ResC.CadenaV("sf135") + " " + ciclo.GetDataset().GetValor(r.Asignacion, r.IdtAsignacion).ToString() + "%";
                                // The flow's own cost uses default double formatting, so it can
                                // show more decimals than the last column, which is rounded to
                                // two.
                                cadFichero += " ; +" + GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), GCUnidades.ConvertirSI(r.IduCoste, ciclo.GetDataset().GetValor(r.Coste, r.IdtCoste))) + " " + unidad;

                            
                                // The type column stores the vehicle section type, and the name
                                // column holds the vehicle name found above.
                                informe.GetDSInforme().ELEMENTOS_INTERNOS.AddELEMENTOS_INTERNOSRow(r.IdElemento, r.Id, (byte)r.Tipo, vehiculo, r.Descripcion,
                                    cadFichero, valor.ToString("N2") + " " + unidad);                 
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Database processes come in two kinds: direct flows, named by the flow itself, and
        /// aggregated flows, named after the aggregated element they refer to. Both kinds are
        /// stored with the Ecoinvent section type.
        /// </summary>
        static void CargarEcoinvent(VisorInforme informe, List<int> noagregados)
        {
            // This loader does not use the user datasets, so it still runs when loading them was
            // cancelled.
            CCicloVida ciclo = informe.GetCicloVida();

            foreach (DataSetsBase.ACV.Elemento el in ciclo.GetDataset().Elementos)
            {
                // Within each element, direct flows are added before aggregated ones, so the rows
                // of one element's two kinds sit next to each other.
                if (el.FlujoEcoinventFK != null)
                {
                    foreach (DataSetsBase.ACV.FlujoEcoinvent r in el.FlujoEcoinventFK)
                    {
                        // Only flows of the elements in the non-aggregated id list are priced and
                        // added.
                        if (noagregados.IndexOf(r.IdElemento) != -1)
                        {  
                            CResultado total = new CResultado();
                            // CElEcoinvent prices the direct database process under the cost
                            // method.
                            new CElEcoinvent(ciclo.GetDataset(), r).CalcularImpactos(ref total, Metodos.Coste);

                            double valor = Globales.Unidades.GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), total.Get()[(int)Metodos.Coste, (int)TipoImpacto.coste]);
                            string unidad = GCUnidades.GetNombreUnidad(informe.GetIdUnidadCoste());
                 
                            // Unlike the general layout, the second quantity here is a plain " ; "
                            // segment with no " / " divisor unit before it.
                            string cadFichero = ciclo.GetDataset().GetValor(r.Cantidad,r.IdtCantidad).ToString() + " " + GCUnidades.GetNombreUnidad(r.IduCantidad);                            
                            if (r.Cantidad2 != null)
                                cadFichero += " ; " + ciclo.GetDataset().GetValor((double)r.Cantidad2, r.IdtCantidad2).ToString() + " " + GCUnidades.GetNombreUnidad((byte)r.IduCantidad2);
                            
                            cadFichero += " ; " + Traductor.ResC.CadenaV("sf256") + " " + ciclo.GetDataset().GetValor(r.CantidadUA, r.IdtCantidadUA).ToString() + " " + GCUnidades.GetNombreUnidad(ciclo.GetDataset(), r.IduCantidadUA);
                            cadFichero += " ; " + Traductor.ResC.CadenaV("sf135") + " " + ciclo.GetDataset().GetValor(r.Asignacion, r.IdtAsignacion).ToString() + "%";
                            cadFichero += " ; +" + GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), GCUnidades.ConvertirSI(r.IduCoste, ciclo.GetDataset().GetValor(r.Coste, r.IdtCoste))).ToString() + " " + unidad;
                 
                            // The row is named by the flow's own Nombre and stored with the
                            // Ecoinvent section type.
                            informe.GetDSInforme().ELEMENTOS_INTERNOS.AddELEMENTOS_INTERNOSRow(r.IdElemento, r.Id, (byte)TipoSeccion.Ecoinvent, r.Nombre, r.Descripcion,
                                cadFichero, valor.ToString("N2") + " " + unidad);                 
                        }
                    }
                }

                // These flows point to another element of the study through IdElementoAgregado.
                if (el.FlujoEcoinventAgregadoFK != null)
                {
                    foreach (DataSetsBase.ACV.FlujoEcoinventAgregado r in el.FlujoEcoinventAgregadoFK)
                    {
                        if (noagregados.IndexOf(r.IdElemento) != -1)
                        {                     
                            CResultado total = new CResultado();
                            // CElAgregado also receives the cycle's element list, which it is
                            // given to price the referenced element.
                            new CElAgregado(ciclo.GetDataset(), r,ciclo.GetElementos()).CalcularImpactos(ref total, Metodos.Coste);

                            double valor = Globales.Unidades.GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), total.Get()[(int)Metodos.Coste, (int)TipoImpacto.coste]);
                            string unidad = GCUnidades.GetNombreUnidad(informe.GetIdUnidadCoste());
           
                            string cadFichero = ciclo.GetDataset().GetValor(r.Cantidad,r.IdtCantidad).ToString() + " " + GCUnidades.GetNombreUnidad(r.IduCantidad);                            
                            if (r.Cantidad2 != null)
                                cadFichero += " ; " + ciclo.GetDataset().GetValor((double)r.Cantidad2, r.IdtCantidad2).ToString() + " " + GCUnidades.GetNombreUnidad((byte)r.IduCantidad2);
                            
                            cadFichero += " ; " + Traductor.ResC.CadenaV("sf256") + " " + ciclo.GetDataset().GetValor(r.CantidadUA, r.IdtCantidadUA).ToString() + " " + GCUnidades.GetNombreUnidad(ciclo.GetDataset(), r.IduCantidadUA);
                            cadFichero += " ; " + Traductor.ResC.CadenaV("sf135") + " " + ciclo.GetDataset().GetValor(r.Asignacion, r.IdtAsignacion).ToString() + "%";
                            // Here the computed total is shown, not the flow's own cost.
                            cadFichero += " ; +" + valor.ToString() + " " + unidad;
                 
                            // The referenced element must exist in the dataset's element list,
                            // because both its name and its description are read from the match.
                            // The lookup runs once for each.
                            informe.GetDSInforme().ELEMENTOS_INTERNOS.AddELEMENTOS_INTERNOSRow(r.IdElemento, r.Id, (byte)TipoSeccion.Ecoinvent, 
                                ciclo.GetDataset().Elementos.Find(x => x.Id == r.IdElementoAgregado).Nombre,
                                ciclo.GetDataset().Elementos.Find(x => x.Id == r.IdElementoAgregado).Descripcion,
                                cadFichero, valor.ToString("N2") + " " + unidad);                 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Elementary flows are named from the shared factor table and have no description.
        /// </summary>
        static void CargarFlujosElementales(VisorInforme informe, List<int> noagregados)
        {
            // Elementary flows have no second quantity and no source lookup, so this loader needs
            // only the study dataset.
            CCicloVida ciclo = informe.GetCicloVida();

            foreach (DataSetsBase.ACV.Elemento el in ciclo.GetDataset().Elementos)
            {
                if (el.FlujoElementalFK != null)
                {
                    // A null FlujoElementalFK means the element has no elementary flows and adds
                    // no rows.
                    foreach (DataSetsBase.ACV.FlujoElemental r in el.FlujoElementalFK)
                    {
                        if (noagregados.IndexOf(r.IdElemento) != -1)
                        {                     
                            CResultado total = new CResultado();
                            // CFlujoElemental prices the flow under the cost method, on its own
                            // fresh total.
                            new CFlujoElemental(ciclo.GetDataset(), r).CalcularImpactos(ref total, Metodos.Coste);

                            double valor = Globales.Unidades.GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), total.Get()[(int)Metodos.Coste, (int)TipoImpacto.coste]);
                            string unidad = GCUnidades.GetNombreUnidad(informe.GetIdUnidadCoste());
                   
                            // The detail text has four segments: quantity, functional-unit amount,
                            // allocation and the flow's own cost converted to the report currency.
                            string cadFichero = ciclo.GetDataset().GetValor(r.Cantidad,r.IdtCantidad).ToString() + " " + GCUnidades.GetNombreUnidad(r.IduCantidad);                 
                            cadFichero += " ; " + Traductor.ResC.CadenaV("sf256") + " " + ciclo.GetDataset().GetValor(r.CantidadUA, r.IdtCantidadUA).ToString() + " " + GCUnidades.GetNombreUnidad(ciclo.GetDataset(), r.IduCantidadUA);
                            cadFichero += " ; " + Traductor.ResC.CadenaV("sf135") + " " + ciclo.GetDataset().GetValor(r.Asignacion, r.IdtAsignacion).ToString() + "%";
                            cadFichero += " ; +" + GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), GCUnidades.ConvertirSI(r.IduCoste, ciclo.GetDataset().GetValor(r.Coste, r.IdtCoste))).ToString() + " " + unidad;
                 
                            // The name comes from GCFactores.Tabla indexed by IdFlujoElemental, so
                            // that id must be a valid key there. The description column is written
                            // as an empty string.
                            informe.GetDSInforme().ELEMENTOS_INTERNOS.AddELEMENTOS_INTERNOSRow(r.IdElemento, r.Id, (byte)TipoSeccion.FlujoElemental,
                                GCFactores.Tabla[r.IdFlujoElemental].Nombre,
                                "",
                                cadFichero, valor.ToString("N2") + " " + unidad);                 
                        }
                    }
                }                
            }
        }
    }
}
