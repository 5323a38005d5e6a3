/*
 * Models a coproduct element in the life-cycle model. It creates and configures the element's data
 * row, opens the element's edit dialog, and computes the impacts assigned to the coproduct. To get
 * impact and land figures, it walks the relation graph backwards from this element to collect
 * every upstream element, sums their results from the shared element list, and scales the sum by
 * the negated allocation percentage. GetImpactos resets the running total before each calculation,
 * so repeated calls do not pile up. The dialog lifecycle depends on CerrarVentana clearing the
 * window field and reading the Tag the dialog sets when it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using WBase = System.Windows.Controls;
using CicloVida;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase;
using DataSetsBase.ACV;

namespace Coproducto;

public partial class CCoproducto : CElemento
{
    /// <summary>
    /// Every element of the model. Upstream ids found during the relation walk are looked up in
    /// this list, and ids not found here add nothing.
    /// </summary>
    private readonly List<CElemento> listaElementos;
    private VCoproducto? ventana;

    public static CCoproducto CrearNuevo(DatasetACV dsa, bool soloLectura, EventHandler<CEvCicloVidaArgs> evClip,
        List<CElemento> elementos)
    {
        // The base factory adds the row and returns its id. The row is then looked up and turned
        // into a coproduct with empty flow lists and a coproduct record in the same environment.
        ushort idN = CrearNuevo(dsa);
        Elemento? e = dsa.Elementos.Find(x => x.Id == idN)!;
        e.Tipo = GEnums.TipoElemento.Coproducto;
        e.Color = 0xFFA6D6A6;
        e.FlujoDatasetFK = [];
        e.FlujoElementalFK = [];
        e.FlujoEcoinventAgregadoFK = [];
        e.CoproductoFK = new DataSetsBase.ACV.Coproducto { IdEntorno = e.IdEntorno };

        return new CCoproducto(dsa, soloLectura, evClip, idN, elementos);
    }

    public override void MostrarVentana()
    {
        // The dialog is created once per open cycle; CerrarVentana clears it so the next call
        // builds a fresh one and raises AbrirVventana again.
        if (ventana is null)
        {
            eventosCicloVida(this, new CEvCicloVidaArgs(CicloVida.EvCicloVida.AbrirVventana));
            ventana = new VCoproducto(this)
            {
                Owner = Window.GetWindow(boton)
            };
        }

        ventana.ShowDialog();
    }

    public override void CerrarVentana()
    {
        if (ventana is not null)
        {
            ventana.Dispose();
            // Tag is true only after the dialog saved successfully, so observers are told to
            // recalculate only after an accepted edit.
            if ((bool)ventana.Tag)
                eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.Actualizar));
            this.ventana = null;
            eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.CerrarVentana));
        }
    }

    public override bool ClipboardPegar(CElemento origen, bool mantenerUnidades)
    {
        // Only the quality code is copied from the source element. The new record is keyed to this
        // element's own id and environment.
        if (origen.GetDatosBase().CoproductoFK is not null)
        {
            elementoRow.CoproductoFK = new DataSetsBase.ACV.Coproducto
            {
                IdElemento = elementoRow.Id,
                IdEntorno = elementoRow.IdEntorno,
                Calidad = origen.GetDatosBase().CoproductoFK!.Calidad
            };
        }

        return base.ClipboardPegar(origen, mantenerUnidades);
    }

    public override void ActualizarCalculos()
    {
    }

    protected override void ActualizarCalculo(GEnums.Metodos metodo)
    {
        LinkedList<Int32> Camino = new LinkedList<int>();
        LinkedListNode<Int32> nodo;

        // rellenamos la lista con todos los nodos implicados
        Camino.AddLast(elementoRow.Id);
        // Breadth-first walk: each node appends the origins of relations that point at it,
        // skipping ids already queued, so shared upstream elements and cycles are visited only
        // once.
        nodo = Camino.First!;
        while (nodo != null)
        {
            foreach (Relacion r in dsa.Relaciones)
            {
                if ((r.IdDestino == nodo.Value) && (Camino.Find(r.IdOrigen) is null))
                    Camino.AddLast(r.IdOrigen);
            }

            nodo = nodo.Next;
        }

        //ejecutamos a la inversa
        nodo = Camino.Last!;
        // Runs from the farthest upstream node back toward the first node, which is this element
        // itself, and stops before reaching it. If there are no upstream relations, the loop does
        // nothing.
        while (nodo != Camino.First)
        {
            foreach (var el in listaElementos)
                if (el.GetDatosBase().Id == nodo.Value)
                {
                    el.GetImpactos(ref totalImpactos, metodo);
                    break;
                }

            nodo = nodo.Previous!;
        }

        // After clearing, the sum is scaled by minus the allocation value over 100. For example,
        // if GetValor returns 25, the upstream totals are multiplied by -0.25, which flips their
        // sign.
        Camino.Clear();

        //Multiplicamos por el factor
        totalImpactos.MultiplicarPor(-dsa.GetValor(elementoRow.Asignacion, elementoRow.IdtAsignacion) / 100, metodo);

        //compruebo la calidad de los datos
        var calidad = elementoRow.CoproductoFK!.Calidad;
        // Calidad packs four 3-bit scores at bits 0, 3, 6 and 12, and the DQR is their mean. For
        // example, scores 3, 2, 4 and 5 give 3.5.
        totalDQR = ((calidad & 0x7) + ((calidad >> 3) & 0x7) + ((calidad >> 6) & 0x7) + ((calidad >> 12) & 0x7)) / 4.0;
    }

    public override double GetSuelo(GEnums.Metodos metodo)
    {
        LinkedList<Int32> Camino = new LinkedList<int>();
        LinkedListNode<Int32> nodo;

        // rellenamos la lista con todos los nodos implicados
        Camino.AddLast(elementoRow.Id);
        nodo = Camino.First!;
        while (nodo != null)
        {
            foreach (Relacion r in dsa.Relaciones)
            {
                if ((r.IdDestino == nodo.Value) && (Camino.Find(r.IdOrigen) is null))
                    Camino.AddLast(r.IdOrigen);
            }

            nodo = nodo.Next;
        }


        //ejecutamos a la inversa
        double retorno = 0;
        nodo = Camino.Last!;
        // Same traversal as ActualizarCalculo, but it sums land values, and the sum gets the same
        // negated-percentage scaling.
        while (nodo != Camino.First)
        {
            foreach (var el in listaElementos)
                if (el.GetDatosBase().Id == nodo.Value)
                {
                    retorno += el.GetSuelo(metodo);
                    break;
                }

            nodo = nodo.Previous!;
        }

        Camino.Clear();

        //Multiplicamos por el factor
        return retorno * (-dsa.GetValor(elementoRow.Asignacion, elementoRow.IdtAsignacion) / 100);
    }

    public override void GetImpactos(ref CResultado totales, GEnums.Metodos metodo)
    {
        // Resetting first keeps totals from earlier calls out of this result before it is added to
        // the caller's totals.
        totalImpactos = new CResultado();
        ActualizarCalculo(metodo);
        totales.Sumar(totalImpactos, metodo);
    }
}
