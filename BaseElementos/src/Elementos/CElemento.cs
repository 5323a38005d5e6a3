/*
 * Wraps one Elemento row of a DatasetACV. It creates rows with the lowest free id and copies the
 * contents of another element into this one, possibly from a different dataset. It forwards
 * selection, clipboard, move and window actions to the eventosCicloVida handler, and draws the
 * element as a button on a Grid. Impacts are computed per method by running a calculator over
 * every flow of each enabled section type. The result is cached in totalImpactos, with
 * btotalImpactos recording which methods are current, and is then scaled by allocation and
 * repetitions unless the element is aggregated into another. RefrescarAgregacion must run before
 * EstaAgregado, Borrar or the calculations can see aggregation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BaseElementos.Almacenes;
using BaseElementos.Combustibles;
using BaseElementos.Consumos_energías;
using BaseElementos.Flujos_elementales;
using BaseElementos.Totales;
using BaseElementos.Vehículos;
using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using Traductor;

namespace BaseElementos.Elementos
{
    public partial class CElemento : IDisposable
    {
        /// <summary>
        /// Set by MostrarVentana and cleared by CerrarVentana or ForzarCerrarVentana, so a second
        /// MostrarVentana call is ignored while the window is open.
        /// </summary>
        protected bool ventanaAbierta;
        protected DatasetACV dsa;
        protected bool acvSoloLectura;
        /// <summary>
        /// The dataset row this object edits; every calculation, copy and drawing reads from it.
        /// </summary>
        protected Elemento elementoRow;
        /// <summary>
        /// Running impact totals. ActualizarCalculo rebuilds one method's slot in place and
        /// GetImpactos adds it into a caller's result.
        /// </summary>
        protected CResultado totalImpactos;
        /// <summary>
        /// DQR of the last method run through ActualizarCalculo, since every run resets it before
        /// averaging the sections.
        /// </summary>
        protected double totalDQR;
        /// <summary>
        /// Indexed by (int)Metodos; an entry is true once that method has been computed into
        /// totalImpactos, which lets GetImpactos and GetDQR skip recalculation.
        /// </summary>
        protected bool[] btotalImpactos;
        protected ImageSource fondoDibujo;
        /// <summary>
        /// Each flag enables one section loop in ActualizarCalculo and GetSuelo; a section whose
        /// flag is false adds nothing even if matching flows exist.
        /// </summary>
        public bool tieneMateriasPrimas, tieneCombustibles, tieneFlujosElementales, tieneAlmacenes, tieneTerreno,
            tieneVehiculos, tieneResiduos, tieneEnergia, tieneProcesos, tieneDocumentos;
        protected bool estaSeleccionado;
        /// <summary>
        /// Receives every user action. All raising methods call it directly, so it must be
        /// non-null, and Dispose clears it.
        /// </summary>
        protected EventHandler<CEvCicloVidaArgs> eventosCicloVida;
        protected CElementoBoton boton;
        private VGenerico ventana;
        private bool disposedValue;

        /// <summary>
        /// Adds a new row, gives it empty flow lists so the copy and calculation code can add to
        /// and iterate them with the null-forgiving operator, then builds the wrapper around the
        /// new id.
        /// </summary>
        public static CElemento CrearNuevo(DatasetACV dsa, bool soloLectura,
            EventHandler<CEvCicloVidaArgs> evClip)
        {
            ushort idN = CrearNuevo(dsa);
            Elemento e = dsa.Elementos.Find(x => x.Id == idN);
            e.FlujoDatasetFK = [];
            e.FlujoElementalFK = [];
            e.FlujoEcoinventFK = [];
            e.FlujoEcoinventAgregadoFK = [];
            return new(dsa, soloLectura, evClip, idN);
        }

        /// <summary>
        /// Picks the lowest unused id starting at 1. Ids are walked in ascending order and the
        /// search stops at the first gap: with ids 1, 2, 4 it returns 3; with no elements it
        /// returns 1.
        /// </summary>
        protected static ushort CrearNuevo(DatasetACV dsa)
        {
            Elemento n = new()
            {
                IdEntorno = dsa.Entorno.Id,
                Tipo = TipoElemento.Generico,
                Nombre = ResC.CadenaV("sf108")
            };

            ushort id = 1;
            foreach (Elemento e in dsa.Elementos.OrderBy(x => x.Id))
            {
                // The first id greater than the counter means the counter value is free. Because a
                // duplicate id also increments the counter, the ids 1, 1, 3 yield 4 rather than 2.
                if (e.Id > id) break;
                id++;
            }
            n.Id = id;
            dsa.Elementos.Add(n);
            return n.Id;
        }

        /// <summary>
        /// Standard dispose pattern: managed members are released only on an explicit Dispose, and
        /// disposedValue makes repeated calls harmless.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    boton?.Dispose();
                    boton = null;
                    eventosCicloVida = null;
                    ventana = null;
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The aggregation entry held by the element that directly contains this one; it is null
        /// when the element stands alone.
        /// </summary>
        public FlujoEcoinventAgregado? FlujoAgregadoEnPadre { get; private set; }
        /// <summary>
        /// The aggregation entry found at the top of the containment chain; it equals
        /// FlujoAgregadoEnPadre when there is only one level.
        /// </summary>
        public FlujoEcoinventAgregado? FlujoAgregadoEnRaiz { get; private set; }

        /// <summary>
        /// Reads only the cached link, so the answer is current only after RefrescarAgregacion.
        /// </summary>
        public bool EstaAgregado()
        {
            return FlujoAgregadoEnPadre != null;
        }

        /// <summary>
        /// Recomputes both aggregation links from scratch by scanning every element's
        /// FlujoEcoinventAgregadoFK list.
        /// </summary>
        public void RefrescarAgregacion()
        {
            FlujoAgregadoEnPadre = null;
            FlujoAgregadoEnRaiz = null;

            // The first entry anywhere whose IdElementoAgregado is this element's id becomes the
            // parent link; later matches are ignored.
            foreach (Elemento e in dsa.Elementos)
            {
                bool encontrado = false;
                if (e.FlujoEcoinventAgregadoFK != null)
                    foreach (FlujoEcoinventAgregado fea in e.FlujoEcoinventAgregadoFK)
                        if (fea.IdElementoAgregado == elementoRow.Id)
                        {
                            FlujoAgregadoEnPadre = fea;
                            encontrado = true;
                            break;
                        }
                if (encontrado)
                    break;
            }
            // Walks upward. From the parent entry's IdElemento, it looks for an entry that
            // aggregates that element, and repeats from that entry's IdElemento until nothing
            // aggregates the current node. Example: A is in B and B is in C; the parent is B's
            // entry, then C's entry is found, C is not aggregated, so the root is C's entry.
            if (EstaAgregado())
            {
                FlujoAgregadoEnRaiz = FlujoAgregadoEnPadre;
                Queue<ushort> nodos = new();
                nodos.Enqueue(FlujoAgregadoEnPadre!.IdElemento);
                while (nodos.Count > 0)
                {
                    ushort nodo = nodos.Dequeue();
                    foreach (Elemento e in dsa.Elementos)
                    {
                        FlujoEcoinventAgregado? fea = e.FlujoEcoinventAgregadoFK!.
                            FirstOrDefault(x => x.IdElementoAgregado == nodo);
                        if (fea != null)
                        {
                            nodos.Enqueue(fea.IdElemento);
                            FlujoAgregadoEnRaiz = fea;
                            break;
                        }
                    }
                }
            }
        }

        public Elemento GetDatosBase()
        {
            return elementoRow;
        }

        public DatasetACV GetDataset()
        {
            return dsa;
        }

        public bool GetSoloLectura()
        {
            return acvSoloLectura;
        }

        public bool EstaSeleccionado()
        {
            return estaSeleccionado;
        }

        /// <summary>
        /// Toggles selection rather than setting it, then leaves it to the handler to react to the
        /// new state.
        /// </summary>
        public void Seleccionar()
        {
            estaSeleccionado = !estaSeleccionado;
            eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.Seleccionar));
        }

        /// <summary>
        /// Changes only local state and the button, raising no event, so the handler is not told.
        /// </summary>
        public void DesSeleccionar()
        {
            estaSeleccionado = false;
            boton?.DesSeleccionar();
        }

        public void SeleccionarUno()
        {
            estaSeleccionado = true;
            eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.SeleccionarUno));
        }

        public void ClipboardCopiar()
        {
            eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.Copiar));
        }

        /// <summary>
        /// Copies everything from origen into this element's row: stage, numeric fields,
        /// descriptive fields, attached documents and all four flow lists. Copied flows are added
        /// to the existing lists, which is why they must already exist.
        /// </summary>
        public virtual bool ClipboardPegar(CElemento origen, bool mantenerUnidades)
        {
            // Stages are matched by name across datasets because stage ids belong to each
            // dataset's Entorno.
            if (origen.GetDatosBase().IdEtapa != null)
            {
                string etapa = origen.GetDataset().Entorno.EtapaFK!.
                    First(x => x.Id == origen.GetDatosBase().IdEtapa).Nombre;
                bool encontrado = false;
                foreach (Etapa? e in dsa.Entorno.EtapaFK!)
                {
                    if (e.Nombre.EsIgual(etapa))
                    {
                        elementoRow.IdEtapa = e.Id;
                        encontrado = true;
                        break;
                    }
                }
                // With no stage of that name, one is created under the lowest id from 0 to 127
                // that is not in use. If all 128 are taken, IdEtapa keeps its previous value.
                if (!encontrado)
                {
                    for (byte i = 0; i < 128; i++)
                        if (dsa.Entorno.EtapaFK!.FirstOrDefault(x => x.Id == i) == null)
                        {
                            Etapa e = new()
                            {
                                Id = i,
                                IdEntorno = dsa.Entorno.Id,
                                Nombre = etapa
                            };
                            dsa.Entorno.EtapaFK!.Add(e);
                            elementoRow.EtapaNav = e;
                            elementoRow.IdEtapa = i;
                            break;
                        }
                }
            }

            // Idt-paired fields of the row itself are copied first. When the datasets differ, they
            // are converted to plain values.
            ClonarCamposIdtYua(typeof(Elemento), origen.GetDatosBase(), elementoRow, origen.GetDataset(),
                mantenerUnidades);
            elementoRow.Nombre = origen.GetDatosBase().Nombre;
            elementoRow.Descripcion = origen.GetDatosBase().Descripcion;
            elementoRow.Color = origen.GetDatosBase().Color;
            elementoRow.Notas = origen.GetDatosBase().Notas;
            elementoRow.Tipo = origen.GetDatosBase().Tipo;

            // Documents keep their source Id but are re-parented to this element and its entorno.
            if (origen.GetDatosBase().DocumentoAdjuntoFK != null)
            {
                elementoRow.DocumentoAdjuntoFK = [];
                foreach (DocumentoAdjunto a in origen.GetDatosBase().DocumentoAdjuntoFK)
                {
                    DocumentoAdjunto d = new();
                    ((IDocumentoAdjunto)d).Id = ((IDocumentoAdjunto)a).Id;
                    ((IDocumentoAdjunto)d).IdEntorno = elementoRow.IdEntorno;
                    d.IdElemento = elementoRow.Id;
                    ((IDocumentoAdjunto)d).Direccion = ((IDocumentoAdjunto)a).Direccion;
                    elementoRow.DocumentoAdjuntoFK.Add(d);
                }
            }
            
            if (origen.GetDatosBase().FlujoDatasetFK != null)
            {
                // Section-specific CrearCopia builds the copy. Tipos with no dedicated class fall
                // back to FlujoDatasetDS, so n is never left unset by the branch.
                foreach (FlujoDataset fd in origen.GetDatosBase().FlujoDatasetFK!)
                {
                    FlujoDataset? n = null;
                    if (fd.Tipo == TipoSeccion.Almacen)
                        n = CtlAlmacenDS.CrearCopia(dsa, fd);
                    else if (fd.Tipo == TipoSeccion.Combustible)
                        n = CtlCombustibleDS.CrearCopia(dsa, fd);
                    else if (fd.Tipo == TipoSeccion.Energia)
                        n = CtlConsumoEnergiaDS.CrearCopia(dsa, fd);
                    else if (fd.Tipo == TipoSeccion.Vehiculo)
                        n = CtlVehiculoDS.CrearCopia(dsa, fd);
                    else
                        n = FlujoDatasetDS.CrearCopia(dsa, fd);

                    // Re-parenting happens before ClonarCamposIdtYua; the clone step then
                    // overwrites only the Idt and value pairs and the UA fields.
                    n.IdElemento = elementoRow.Id;
                    n.IdEntorno = elementoRow.IdEntorno;
                    ClonarCamposIdtYua(typeof(FlujoDataset), fd, n, origen.GetDataset(), mantenerUnidades);
                    elementoRow.FlujoDatasetFK!.Add(n);     
                }
            }

            if (origen.GetDatosBase().FlujoElementalFK != null)
            {
                foreach (FlujoElemental fd in origen.GetDatosBase().FlujoElementalFK!)
                {
                    FlujoElemental n = CtlFlujoElementalDS.CrearCopia(dsa, fd);
                    n.IdElemento = elementoRow.Id;
                    n.IdEntorno = elementoRow.IdEntorno;

                    ClonarCamposIdtYua(typeof(FlujoElemental), fd, n, origen.GetDataset(), mantenerUnidades);
                    elementoRow.FlujoElementalFK!.Add(n);
                }
            }

            if (origen.GetDatosBase().FlujoEcoinventFK != null)
            {
                // Ecoinvent flows are copied field by field here instead of through a CrearCopia
                // helper. The Electricidad value is set through the IFlujoElectricidad interface.
                foreach (FlujoEcoinvent fd in origen.GetDatosBase().FlujoEcoinventFK!)
                {
                    FlujoEcoinvent n = new()
                    {
                        Id = fd.Id,
                        Asignacion = fd.Asignacion,
                        Calidad = fd.Calidad,
                        Cantidad = fd.Cantidad,
                        Cantidad2 = fd.Cantidad2,
                        CantidadUA = fd.CantidadUA,
                        Coste = fd.Coste,
                        Descripcion = fd.Descripcion,
                        IdEcoinvent = fd.IdEcoinvent,
                        IdElemento = elementoRow.Id,
                        IdEntorno = elementoRow.IdEntorno,
                        IdtAsignacion = fd.IdtAsignacion,
                        IdtCantidad = fd.IdtCantidad,
                        IdtCantidad2 = fd.IdtCantidad2,
                        IdtCantidadUA = fd.IdtCantidadUA,
                        IdtCoste = fd.IdtCoste,
                        IduCantidad = fd.IduCantidad,
                        IduCantidad2 = fd.IduCantidad2,
                        IduCantidadUA = fd.IduCantidadUA,
                        IduCoste = fd.IduCoste,
                        Interno = fd.Interno,
                        Nombre = fd.Nombre
                    };
                    ((IFlujoElectricidad)n).Electricidad = ((IFlujoElectricidad)fd).Electricidad;
                    
                    ClonarCamposIdtYua(typeof(FlujoEcoinvent), fd, n, origen.GetDataset(), mantenerUnidades);
                    elementoRow.FlujoEcoinventFK!.Add(n);
                }
            }

            // The pasted element is marked selected and its totals for every method are rebuilt
            // from the new flows.
            estaSeleccionado = true;
            ActualizarCalculos();
            return true;
        }

        /// <summary>
        /// For each public property whose name starts with Idt, the paired property is the one
        /// named without that prefix; for example, IdtCantidad pairs with Cantidad. Every Idt
        /// property therefore needs a matching property on the type, or the null-forgiving lookup
        /// throws.
        /// </summary>
        protected void ClonarCamposIdtYua(Type tipo, object origen, object destino, DatasetACV dsOrigen,
            bool mantenerUnidades)
        {
            foreach (PropertyInfo p in tipo.GetProperties())
                if (p.Name.StartsWith("Idt"))
                {
                    // Across datasets, the value is resolved through dsOrigen.GetValor with the
                    // source Idt, stored as a plain number, and the Idt is cleared. This keeps the
                    // copy from holding an Idt id that only dsOrigen can resolve. A null source
                    // value stays null.
                    if ((object)dsOrigen != dsa)
                    {
                        double? v = null;
                        if (tipo.GetProperty(p.Name[3..])!.GetValue(origen) != null)
                            v = dsOrigen.GetValor((double)tipo.GetProperty(p.Name[3..])!.GetValue(origen)!,
                                (ushort?)p.GetValue(origen));
                        p.SetValue(destino, null);
                        tipo.GetProperty(p.Name[3..])!.SetValue(destino, v);
                    }
                    else
                    {
                        // Within the same dataset, both the Idt and the value are copied
                        // unchanged.
                        p.SetValue(destino, p.GetValue(origen));
                        tipo.GetProperty(p.Name[3..])!.SetValue(destino, tipo.GetProperty(p.Name[3..])!.GetValue(origen));
                    }
                }

            // Across datasets, the functional-unit quantity is replaced by the inverse of the
            // source UA-to-UF factor, with Idt cleared and Idu set to 0. It is left alone only
            // when the source IduCantidadUA is -1 and the caller asked to keep units. For example,
            // a factor of 4 gives CantidadUA 0.25.
            if (destino is ISeccionElemento isee && (object)dsOrigen != dsa &&
                !(((ISeccionElemento)origen).IduCantidadUA == -1 && mantenerUnidades))
            {
                isee.CantidadUA = 1 / GCUnidades.FactorUAaUF(dsOrigen, (ISeccionElemento)origen);
                isee.IdtCantidadUA = null;
                isee.IduCantidadUA = 0;
            }
        }

        public void ClipboardEliminar()
        {
            estaSeleccionado = true;
            eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.Eliminar));
        }

        /// <summary>
        /// Removes this element's row from the dataset. References in other elements' aggregation
        /// lists are removed only when the cached aggregation state says the element is aggregated.
        /// </summary>
        public virtual void Borrar()
        {
            if (EstaAgregado())//este elemento puede estar agregado en otros elementos y se debe eliminar la referencia a él en los agregados
                foreach (Elemento elemento in dsa.Elementos)
                {
                    // Matches are collected first because removing from FlujoEcoinventAgregadoFK
                    // while enumerating it would throw InvalidOperationException.
                    List<FlujoEcoinventAgregado> lista = [];
                    foreach (FlujoEcoinventAgregado eco in elemento.FlujoEcoinventAgregadoFK!)
                        if (eco.IdElementoAgregado == elementoRow.Id)
                            lista.Add(eco);
                    while (lista.Count != 0)
                    {
                        elemento.FlujoEcoinventAgregadoFK!.Remove(lista[0]);
                        lista.RemoveAt(0);
                    }
                }
            dsa.Elementos.Remove(elementoRow);
        }

        /// <summary>
        /// The handler is notified before the window is created. The window's owner is the window
        /// that hosts the button, so Dibujar must have created the button first.
        /// </summary>
        public virtual void MostrarVentana()
        {
            if (ventanaAbierta)
                return;
            if (ventana == null)
            {
                eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.AbrirVventana));
                ventana = new VGenerico(this) { Owner = Window.GetWindow(boton) };
                ventanaAbierta = true;
            }
            ventana.Show();
        }

        /// <summary>
        /// The window's Tag must hold a bool, or the unboxing cast throws; true means the edits
        /// were saved. On save, totals are rebuilt and Actualizar is raised before CerrarVentana,
        /// so handlers see fresh values.
        /// </summary>
        public virtual void CerrarVentana()
        {
            if (ventana != null)
            {
                ventanaAbierta = false;
                bool guardado = (bool)ventana.Tag;
                ventana.Dispose();
                ventana = null;
                if (guardado)
                {
                    ActualizarCalculos();
                    eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.Actualizar));
                }
                eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.CerrarVentana));
            }
        }

        /// <summary>
        /// Only clears the flag and closes the window; the ventana reference is kept.
        /// </summary>
        public void ForzarCerrarVentana()
        {
            if (ventana != null)
            {
                ventanaAbierta = false;
                ventana.Close();
            }
        }

        public EventHandler<CEvCicloVidaArgs> GetEvCicloVida()
        {
            return eventosCicloVida;
        }

        /// <summary>
        /// Unlike the other events, the sender here is an object array holding this element and the
        /// target point, so handlers for Mover must unpack it.
        /// </summary>
        public void Mover(Point p)
        {
            eventosCicloVida(new object[] { this, p }, new CEvCicloVidaArgs(EvCicloVida.Mover));
        }

        /// <summary>
        /// The button is created on first draw and reused afterwards. Each call restyles the
        /// button, positions it, grows the grid to fit it and adds it to the grid's children.
        /// </summary>
        public virtual void Dibujar(ref Grid vista, Metodos metodoActivo, TipoImpacto impactoActivo,
            bool sinCantidades)
        {
            boton ??= new(this, vista);

            // Color packs ARGB into 32 bits, from alpha in the high byte to blue in the low byte:
            // 0xFF3366CC gives alpha 255, red 51, green 102 and blue 204.
            boton.gsColor.Color = Color.FromArgb((byte)((elementoRow.Color >> 24) & 0xFF),
                (byte)((elementoRow.Color >> 16) & 0xFF), (byte)((elementoRow.Color >> 8) & 0xFF),
                (byte)(elementoRow.Color & 0xFF));
            // The border is the fill darkened to 70 percent and forced opaque; the example gives
            // 35, 71, 142.
            boton.bdColor.Color = Color.FromArgb(255, (byte)(boton.gsColor.Color.R * 0.7),
                (byte)(boton.gsColor.Color.G * 0.7), (byte)(boton.gsColor.Color.B * 0.7));
            // k is 255 minus the weighted brightness. For 51, 102, 204 the brightness is about
            // 98.4, so k is 156, which is 125 or more, and the text is white. Light fills give a
            // small k and black text.
            int k = (int)(255 - (boton.gsColor.Color.R * 0.299 + boton.gsColor.Color.G * 0.587 +
                                 boton.gsColor.Color.B * 0.114));
            boton.txtNombre.Foreground = k < 125 ? Brushes.Black : Brushes.White;
            boton.txtValor.Foreground = boton.txtNombre.Foreground;
            boton.imgFondo.Source = fondoDibujo;
            boton.txtNombre.Text = elementoRow.Nombre;
            boton.Tag = impactoActivo;
            boton.HorizontalAlignment = HorizontalAlignment.Left;
            boton.VerticalAlignment = VerticalAlignment.Top;
            boton.Margin = new(elementoRow.X, elementoRow.Y, 0, 0);
            boton.sel.Visibility = estaSeleccionado ? Visibility.Visible : Visibility.Hidden;
            // The grid grows so that a button 100 wide and 50 high fits; an unset width or height
            // (NaN) is always replaced.
            if (elementoRow.X + 100 > vista.Width || double.IsNaN(vista.Width))
                vista.Width = elementoRow.X + 100;
            if (elementoRow.Y + 50 > vista.Height || double.IsNaN(vista.Height))
                vista.Height = elementoRow.Y + 50;
            boton.txtValor.Text = "";
            // Aggregated elements and the no-quantities mode show an empty value. Otherwise the
            // chosen method and impact are read from a fresh result, so nothing from earlier draws
            // accumulates.
            if (!EstaAgregado() && !sinCantidades)
            {
                CResultado v = new();
                GetImpactos(ref v, metodoActivo);
                boton.txtValor.Text = GCUnidades.GetNombreNormalizado(v.Get()[(int)metodoActivo, (int)impactoActivo],
                    GCFactores.GetIdUnidad(metodoActivo, impactoActivo));
            }
            vista.Children.Add(boton);
        }

        /// <summary>
        /// Discards all cached totals and recomputes the 24 methods numbered 0 to 23 through
        /// ActualizarCalculo, which also marks each of them as current.
        /// </summary>
        public virtual void ActualizarCalculos()
        {
            totalImpactos = new();
            for (Metodos m = default; (int)m < 24; m = (Metodos)((byte)m + 1))
                ActualizarCalculo(m);
        }

        protected virtual void ActualizarCalculo(Metodos metodo)
        {
            // The method is marked current before computing; its slot in totalImpactos is then
            // called with MultiplicarPor(0, ...) before the sections add into it.
            btotalImpactos[(int)metodo] = true;
            totalImpactos.MultiplicarPor(0, metodo);
            totalDQR = 0;

            // Each section averages the DQR of its own flows. The first section with flows sets
            // totalDQR; each later one is averaged with the running value, so later sections weigh
            // more. Example: materials average 2, then fuels average 4 gives 3, then stores
            // average 5 gives 4.
            if (tieneMateriasPrimas)
            {
                double sumaDQR = 0;
                double conDQR = 0;
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.MateriaPrima)
                    {
                        CElementoCalculo ec = new(dsa, fd, this);
                        ec.CalcularImpactos(ref totalImpactos, metodo);
                        sumaDQR += ec.CalcularDQR();
                        conDQR++;
                    }
                if (conDQR != 0)
                    totalDQR = sumaDQR / conDQR;
            }
            if (tieneCombustibles)
            {
                double sumaDQR = 0;
                double conDQR = 0;
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Combustible)
                    {
                        CCombustible ec = new(dsa, fd, this);
                        ec.CalcularImpactos(ref totalImpactos, metodo);
                        sumaDQR += ec.CalcularDQR();
                        conDQR++;
                    }
                if (conDQR != 0)
                    totalDQR = (totalDQR + sumaDQR / conDQR) / (totalDQR == 0 ? 1 : 2);
            }
            if (tieneAlmacenes)
            {
                double sumaDQR = 0;
                double conDQR = 0;
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Almacen)
                    {
                        CAlmacen ec = new(dsa, fd, this);
                        ec.CalcularImpactos(ref totalImpactos, metodo);
                        sumaDQR += ec.CalcularDQR();
                        conDQR++;
                    }
                if (conDQR != 0)
                    totalDQR = (totalDQR + sumaDQR / conDQR) / (totalDQR == 0 ? 1 : 2);
            }
            // Elemental flows are all counted, with no Tipo filter, because they live in their own
            // list.
            if (tieneFlujosElementales)
            {
                double sumaDQR = 0;
                double conDQR = 0;
                foreach (FlujoElemental fd in elementoRow.FlujoElementalFK!)
                {
                    CFlujoElemental ec = new(dsa, fd, this);
                    ec.CalcularImpactos(ref totalImpactos, metodo);
                    sumaDQR += ec.CalcularDQR();
                    conDQR++;
                }
                if (conDQR != 0)
                    totalDQR = (totalDQR + sumaDQR / conDQR) / (totalDQR == 0 ? 1 : 2);
            }
            if (tieneTerreno)
            {
                double sumaDQR = 0;
                double conDQR = 0;
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.UsoTerreno)
                    {
                        CElementoCalculo ec = new(dsa, fd, this);
                        ec.CalcularImpactos(ref totalImpactos, metodo);
                        sumaDQR += ec.CalcularDQR();
                        conDQR++;
                    }
                if (conDQR != 0)
                    totalDQR = (totalDQR + sumaDQR / conDQR) / (totalDQR == 0 ? 1 : 2);
            }
            if (tieneVehiculos)
            {
                double sumaDQR = 0;
                double conDQR = 0;
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Vehiculo)
                    {
                        CVehiculo ec = new(dsa, fd, this);
                        ec.CalcularImpactos(ref totalImpactos, metodo);
                        sumaDQR += ec.CalcularDQR();
                        conDQR++;
                    }
                if (conDQR != 0)
                    totalDQR = (totalDQR + sumaDQR / conDQR) / (totalDQR == 0 ? 1 : 2);
            }
            if (tieneResiduos)
            {
                double sumaDQR = 0;
                double conDQR = 0;
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Residuo)
                    {
                        CElementoCalculo ec = new(dsa, fd, this);
                        ec.CalcularImpactos(ref totalImpactos, metodo);
                        sumaDQR += ec.CalcularDQR();
                        conDQR++;
                    }
                if (conDQR != 0)
                    totalDQR = (totalDQR + sumaDQR / conDQR) / (totalDQR == 0 ? 1 : 2);
            }
            if (tieneEnergia)
            {
                double sumaDQR = 0;
                double conDQR = 0;
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Energia)
                    {
                        CConsumoEnergia ec = new(dsa, fd, this);
                        ec.CalcularImpactos(ref totalImpactos, metodo);
                        sumaDQR += ec.CalcularDQR();
                        conDQR++;
                    }
                if (conDQR != 0)
                    totalDQR = (totalDQR + sumaDQR / conDQR) / (totalDQR == 0 ? 1 : 2);
            }
            if (tieneProcesos)
            {
                double sumaDQR = 0;
                double conDQR = 0;
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Servicio)
                    {
                        CElementoCalculo ec = new(dsa, fd, this);
                        ec.CalcularImpactos(ref totalImpactos, metodo);
                        sumaDQR += ec.CalcularDQR();
                        conDQR++;
                    }
                if (conDQR != 0)
                    totalDQR = (totalDQR + sumaDQR / conDQR) / (totalDQR == 0 ? 1 : 2);
            }
            // Standalone elements are scaled by Asignacion, read as a percentage, times
            // Repeticiones. With Asignacion 50 and 4 repetitions the factor is 2. Aggregated
            // elements keep their unscaled totals.
            if (!EstaAgregado())
            {
                double asignacion = dsa.GetValor(elementoRow.Asignacion, elementoRow.IdtAsignacion) / 100 *
                                    dsa.GetValor(elementoRow.Repeticiones, elementoRow.IdtRepeticiones);
                totalImpactos.MultiplicarPor(asignacion, metodo);
            }
        }

        /// <summary>
        /// Computes only the requested method, and only if it is not already cached, then adds it
        /// into totales. The caller's result accumulates across calls.
        /// </summary>
        public virtual void GetImpactos(ref CResultado totales, Metodos metodo)
        {
            totalImpactos ??= new();
            if (!btotalImpactos[(int)metodo])
                ActualizarCalculo(metodo);
            totales.Sumar(totalImpactos, metodo);
        }

        /// <summary>
        /// Walks the same sections as ActualizarCalculo but sums CalcularSuelo results. Nothing is
        /// cached, so every call rebuilds the section calculators.
        /// </summary>
        public virtual double GetSuelo(Metodos metodo)
        {
            double total = 0;
            if (tieneMateriasPrimas)
            {
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.MateriaPrima)
                    {
                        CElementoCalculo ec = new(dsa, fd, this);
                        total += ec.CalcularSuelo(metodo);
                    }
            }
            if (tieneCombustibles)
            {
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Combustible)
                    {
                        CCombustible ec = new(dsa, fd, this);
                        total += ec.CalcularSuelo(metodo);
                    }
            }
            if (tieneAlmacenes)
            {
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Almacen)
                    {
                        CAlmacen ec = new(dsa, fd, this);
                        total += ec.CalcularSuelo(metodo);
                    }
            }
            if (tieneFlujosElementales)
            {
                foreach (FlujoElemental fd in elementoRow.FlujoElementalFK!)
                {
                    CFlujoElemental ec = new(dsa, fd, this);
                    total += ec.CalcularSuelo(metodo);
                }
            }
            if (tieneTerreno)
            {
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.UsoTerreno)
                    {
                        CElementoCalculo ec = new(dsa, fd, this);
                        total += ec.CalcularSuelo(metodo);
                    }
            }
            if (tieneVehiculos)
            {
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Vehiculo)
                    {
                        CVehiculo ec = new(dsa, fd, this);
                        total += ec.CalcularSuelo(metodo);
                    }
            }
            if (tieneResiduos)
            {
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Residuo)
                    {
                        CElementoCalculo ec = new(dsa, fd, this);
                        total += ec.CalcularSuelo(metodo);
                    }
            }
            if (tieneEnergia)
            {
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Energia)
                    {
                        CConsumoEnergia ec = new(dsa, fd, this);
                        total += ec.CalcularSuelo(metodo);
                    }
            }
            if (tieneProcesos)
            {
                foreach (FlujoDataset fd in elementoRow.FlujoDatasetFK!)
                    if (fd.Tipo == TipoSeccion.Servicio)
                    {
                        CElementoCalculo ec = new(dsa, fd, this);
                        total += ec.CalcularSuelo(metodo);
                    }
            }
            // Uses the same allocation-times-repetitions factor and aggregation rule as the impact
            // totals.
            if (!EstaAgregado())
            {
                double asignacion = dsa.GetValor(elementoRow.Asignacion, elementoRow.IdtAsignacion) / 100 *
                                    dsa.GetValor(elementoRow.Repeticiones, elementoRow.IdtRepeticiones);
                total *= asignacion;
            }
            return total;
        }

        /// <summary>
        /// Ensures at least the ReCiPe method has been computed. Because totalDQR is shared, the
        /// value returned is from whichever method was computed last.
        /// </summary>
        public double GetDQR()
        {
            totalImpactos ??= new();
            if (!btotalImpactos[(int)Metodos.ReCiPe]) ActualizarCalculo(Metodos.ReCiPe);
            return totalDQR;
        }

        /// <summary>
        /// Recomputes all methods only when no totals exist yet; otherwise it adds whatever
        /// totalImpactos holds, for every method, into totales.
        /// </summary>
        public void GetImpactos(ref CResultado totales)
        {
            if (totalImpactos == null)
                ActualizarCalculos();
            totales.Sumar(totalImpactos);
        }
    }
}
