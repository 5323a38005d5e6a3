/*
 * Models an element that embeds another stored environment and brings its results into the current
 * one. It creates its own data row, handles paste, delete and its dialog, and adds an "open"
 * context-menu entry while a target environment is set. Every calculation builds a fresh
 * CSubentornoCalculos. That object points the shared cicloVacio at the target environment, runs
 * it, releases it, and scales the result. Without a target, impacts and land use stay at zero.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BaseElementos;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using Globales;
using GEnums;
using static Traductor.ResC;

namespace Subentorno;

public partial class CSubentorno : CElemento
{
    /// <summary>
    /// Gets a new id from the base overload and looks the row up by that id. It then fills in the
    /// subentorno fields with empty flow lists. Both functional units start at 1, so the scaling
    /// ratio starts at 1.
    /// </summary>
    public static CSubentorno CrearNuevo(DatasetACV dsa, bool soloLectura, EventHandler<CEvCicloVidaArgs> evClip, object cicloVacio)
    {
        var idN = CrearNuevo(dsa);
        var rowN = dsa.Elementos.Find(x => x.Id == idN);

        rowN.Tipo = TipoElemento.Subentorno;
        rowN.Color = 0xFF95C9D4u;
        rowN.Nombre = "";
        rowN.FlujoDatasetFK = new List<FlujoDataset>();
        rowN.FlujoElementalFK = new List<FlujoElemental>();
        rowN.FlujoEcoinventAgregadoFK = new List<FlujoEcoinventAgregado>();
        rowN.SubentornoFK = new DataSetsBase.ACV.Subentorno
        {
            IdElemento = idN,
            IdEntorno = dsa.Entorno.Id,
            UFEntorno = 1,
            UFSubentorno = 1,
        };

        return new CSubentorno(dsa, soloLectura, evClip, idN, cicloVacio);
    }

    private readonly object cicloVacio;

    private VSubentorno ventana;

    /// <summary>
    /// Takes the target environment and the Interno flag from the source but keeps this element's
    /// own ids. The source dataset and mantenerUnidades are passed to ClonarCamposIdtYua for the
    /// remaining Subentorno fields. This step runs only when the source has a Subentorno row.
    /// </summary>
    public override bool ClipboardPegar(CElemento origen, bool mantenerUnidades)
    {
        if (origen.GetDatosBase().SubentornoFK != null)
        {
            elementoRow.SubentornoFK = new DataSetsBase.ACV.Subentorno
            {
                IdElemento = elementoRow.Id,
                IdEntorno = elementoRow.IdEntorno,
                IdEntornoApuntado = origen.GetDatosBase().SubentornoFK.IdEntornoApuntado,
                Interno = origen.GetDatosBase().SubentornoFK.Interno,
            };
            ClonarCamposIdtYua(typeof(DataSetsBase.ACV.Subentorno), origen.GetDatosBase().SubentornoFK, elementoRow.SubentornoFK, origen.GetDataset(), mantenerUnidades);
        }

        return base.ClipboardPegar(origen, mantenerUnidades);
    }

    /// <summary>
    /// Releases the target environment in the session before deleting. It also unhooks the menu
    /// handlers that Dibujar attached, closing the menu first.
    /// </summary>
    public override void Borrar()
    {
        if (elementoRow.SubentornoFK.IdEntornoApuntado.HasValue)
        {
            Globales.Sesion.GCSesion.Entornos.Liberar(elementoRow.SubentornoFK.IdEntornoApuntado.Value, true);
        }
        if (boton != null)
        {
            boton.ContextMenu.IsOpen = false;
            boton.ContextMenuOpening -= ContextMenu_ContextMenuOpening;
            boton.ContextMenuClosing -= ContextMenu_ContextMenuClosing;
        }
        base.Borrar();
    }

    /// <summary>
    /// The window is built only on first use and reused until CerrarVentana clears it. So
    /// AbrirVventana is raised once per window, not once per ShowDialog.
    /// </summary>
    public override void MostrarVentana()
    {
        if (ventana == null)
        {
            eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.AbrirVventana));
            ventana = new VSubentorno(this)
            {
                Owner = Window.GetWindow(boton),
            };
        }
        ventana.ShowDialog();
    }

    public override void CerrarVentana()
    {
        if (ventana != null)
        {
            ventana.Dispose();
            // Tag is cast straight to bool, so the window must set it. When it is true, totals are
            // recomputed and Actualizar is raised before CerrarVentana.
            if ((bool)ventana.Tag)
            {
                ActualizarCalculos();
                eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.Actualizar));
            }
            ventana = null;
            eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.CerrarVentana));
        }
    }

    public override void Dibujar(ref Grid vista, Metodos metodoActivo, TipoImpacto impactoActivo, bool sinCantidades)
    {
        if (vista != null)
        {
            // This is checked before the base call, because the base call can create boton.
            // Handlers are then attached only on the drawing that created the button, so redraws
            // don't subscribe twice.
            var generar = boton == null;

            base.Dibujar(ref vista, metodoActivo, impactoActivo, sinCantidades);

            if (generar)
            {
                boton.ContextMenuOpening += ContextMenu_ContextMenuOpening;
                boton.ContextMenuClosing += ContextMenu_ContextMenuClosing;
            }
        }
    }

    private void ContextMenu_ContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
        // Without a target there is nothing to open, so the menu stays unchanged.
        if (!elementoRow.SubentornoFK.IdEntornoApuntado.HasValue) return;

        var mAbrir = new MenuItem { Header = CadenaV("sf94"), Icon = new Image() };
        ((Image)mAbrir.Icon).Source = new BitmapImage(new Uri($"pack://application:,,,/Aire;component/Resources/abrir.png"));
        ((Image)mAbrir.Icon).Height = 16;
        mAbrir.Click += FmnAbrir_Click;

        // Both inserts use index 4, so the separator ends up at 4 with the open item right after
        // it at 5. The closing handler relies on that order.
        boton.ContextMenu.Items.Insert(4, mAbrir);
        boton.ContextMenu.Items.Insert(4, new Separator());

        var dsa = Globales.Sesion.GCSesion.Entornos.Get(elementoRow.SubentornoFK.IdEntornoApuntado.Value);
        // The button label becomes "v." plus the target's version and name, for example version 3
        // named "Base" gives "v.3 Base".
        boton.txtNombre.Text = "v." + dsa.Entorno.Version + " " + dsa.Entorno.Nombre;
    }

    private void ContextMenu_ContextMenuClosing(object sender, ContextMenuEventArgs e)
    {
        // Finds the open item by its localized header text. It removes the item and the separator
        // one index before it, then stops after the first match.
        for (var i = 0; i < boton.ContextMenu.Items.Count; i++)
        {
            var fm = boton.ContextMenu.Items[i] as MenuItem;
            if (fm != null && (string)fm.Header == CadenaV("sf94"))
            {
                ((MenuItem)boton.ContextMenu.Items[i]).Click -= FmnAbrir_Click;
                boton.ContextMenu.Items.RemoveAt(i);
                boton.ContextMenu.Items.RemoveAt(i-1);
                break;
            }
        }
    }

    private void FmnAbrir_Click(object sender, RoutedEventArgs e)
    {
        // Called with nulls to remove the menu entries before the event. It raises Abrir with the
        // target id as sender rather than this element.
        ContextMenu_ContextMenuClosing(null, null);
        if (elementoRow.SubentornoFK.IdEntornoApuntado.HasValue)
        {
            eventosCicloVida(elementoRow.SubentornoFK.IdEntornoApuntado, new CEvCicloVidaArgs(EvCicloVida.Abrir));
        }
    }

    protected override void ActualizarCalculo(Metodos metodo)
    {
        // The method is marked computed and its totals and DQR are reset to zero first. With no
        // target they stay at zero.
        btotalImpactos[(int)metodo] = true;
        totalImpactos.MultiplicarPor(0, metodo);
        totalDQR = 0;

        if (!elementoRow.SubentornoFK.IdEntornoApuntado.HasValue) return;

        var c = new CSubentornoCalculos(dsa, elementoRow, cicloVacio, EstaAgregado());
        c.CalcularImpactos(ref totalImpactos, metodo);
        totalDQR = c.CalcularDQR();
    }

    /// <summary>
    /// Computes for a row that may differ from this element's own row. The result is added to
    /// totales instead of replacing it.
    /// </summary>
    public void CalcularImpactos(ref CResultado totales, Elemento er, Metodos metodo)
    {
        if (!er.SubentornoFK.IdEntornoApuntado.HasValue) return;

        var r = new CResultado();
        var c = new CSubentornoCalculos(dsa, er, cicloVacio, EstaAgregado());
        c.CalcularImpactos(ref r, metodo);
        totales.Sumar(r);
    }

    public override double GetSuelo(Metodos metodo)
    {
        if (!elementoRow.SubentornoFK.IdEntornoApuntado.HasValue) return 0;

        return new CSubentornoCalculos(dsa, elementoRow, cicloVacio, EstaAgregado()).CalcularSuelo(metodo);
    }

    /// <summary>
    /// Returns 0 without a target. CSubentornoCalculos.ICalcularDQR returns 1 in that case, but it
    /// is not reached from here.
    /// </summary>
    public double CalcularDQR(Elemento er)
    {
        if (!er.SubentornoFK.IdEntornoApuntado.HasValue) return 0;

        return new CSubentornoCalculos(dsa, er, cicloVacio, EstaAgregado()).CalcularDQR();
    }
}

public class CSubentornoCalculos : CCalculable
{
    /// <summary>
    /// The sub-row is captured once at construction. Later changes to elementoRow.SubentornoFK are
    /// not seen by this instance.
    /// </summary>
    public CSubentornoCalculos(DatasetACV dsa, Elemento elementoRow, object cicloVacio, bool agregado)
    {
        this.dsa = dsa;
        this.elementoRow = elementoRow;
        this.agregado = agregado;
        this.cicloVacio = cicloVacio;
        seRow = elementoRow.SubentornoFK;
    }

    protected override void ICalcularImpactos(ref CResultado totales, Metodos metodo)
    {
        var r = new CResultado();

        if (!seRow.IdEntornoApuntado.HasValue) return;

        // cicloVacio is shared by all calculations. It must be assigned the target before
        // calculating and unassigned afterwards, or it keeps pointing at the wrong environment.
        var cv = (IReasignable)cicloVacio;
        cv.AsignarCicloVida(seRow.IdEntornoApuntado.Value);
        ((ICalculable)cicloVacio).CalcularImpactos(ref r, metodo);
        cv.DesasignarCicloVida();

        // factor is UFSubentorno/UFEntorno times Repeticiones times Asignacion/100, with the last
        // two skipped when aggregated. Example: 2/4 × 3 × 50/100 = 0.75.
        var factor = dsa.GetValor(seRow.UFSubentorno, seRow.IdtUFSubentorno);
        factor /= dsa.GetValor(seRow.UFEntorno, seRow.IdtUFEntorno);
        if (!agregado)
        {
            factor *= dsa.GetValor(elementoRow.Repeticiones, elementoRow.IdtRepeticiones);
            factor *= dsa.GetValor(elementoRow.Asignacion, elementoRow.IdtAsignacion) / 100;
        }
        // An internal subentorno scales the whole result. Otherwise only the 24 × 130 grid below
        // is touched.
        if (seRow.Interno)     //A overhead
        {
            r.MultiplicarPor(factor);
        }
        else   //A producto
        {
            //Opción de Producto: solo contarlos impactos imputables y 100% de DQR
            for (byte ic = 0; ic < 24; ic++)
            {
                for (byte ie = 0; ie < 130; ie++)
                {
                    r.Get()[ic, ie] = r.Get()[ic, ie] * factor;

                    // A1 and A2 are cleared, and A3 takes the full scaled value of each cell.
                    r.GetA1()[ic, ie] = 0;
                    r.GetA2()[ic, ie] = 0;
                    r.GetA3()[ic, ie] = r.Get()[ic, ie];
                }
            }
        }
        totales.Sumar(r);
    }

    /// <summary>
    /// Uses the same target assignment and the same scaling factor as the impact calculation.
    /// </summary>
    protected override double ICalcularSuelo(Metodos metodo)
    {
        if (!seRow.IdEntornoApuntado.HasValue) return 0;

        var cv = (IReasignable)cicloVacio;
        cv.AsignarCicloVida(seRow.IdEntornoApuntado.Value);
        var suelo = ((ICalculableSuelo)cicloVacio).CalcularSuelo(metodo);
        cv.DesasignarCicloVida();

        var factor = dsa.GetValor(seRow.UFSubentorno, seRow.IdtUFSubentorno);
        factor /= dsa.GetValor(seRow.UFEntorno, seRow.IdtUFEntorno);
        if (!agregado)
        {
            factor *= dsa.GetValor(elementoRow.Repeticiones, elementoRow.IdtRepeticiones);
            factor *= dsa.GetValor(elementoRow.Asignacion, elementoRow.IdtAsignacion) / 100;
        }

        return suelo * factor;
    }

    /// <summary>
    /// DQR is returned from the target environment without any scaling. It is 1 when there is no
    /// target.
    /// </summary>
    protected override double ICalcularDQR()
    {
        if (!seRow.IdEntornoApuntado.HasValue) return 1;

        var cv = (IReasignable)cicloVacio;
        cv.AsignarCicloVida(seRow.IdEntornoApuntado.Value);
        var dqr = ((ICalculable)cicloVacio).CalcularDQR();
        cv.DesasignarCicloVida();

        return dqr;
    }

    private readonly Elemento elementoRow;
    private readonly DataSetsBase.ACV.Subentorno seRow;
    private readonly object cicloVacio;
    [Obsolete("No usar", true)]
    protected FlujoDataset sRow;
}
