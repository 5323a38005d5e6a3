/*
 * Modal edit dialog for a coproduct element. It loads the name, description, stage, allocation
 * factor and four quality scores from the parent element, and previews impacts live as fields
 * change. Each preview briefly writes the typed allocation into the parent's row, computes
 * impacts, then restores the old values. Accepting builds a separate row and saves it through
 * CACV; only if that succeeds does it copy the same edits into the in-memory row, set Tag to true
 * and close. Closing always ends in the parent's CerrarVentana, which disposes this window and
 * reads Tag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CicloVida;
using BaseElementos;
using DataSetsBase;
using DataSetsBase.ACV;
using BaseElementos.Documentacion;
using BaseElementos.Totales;
using PasarelaBD;
using WBase = System.Windows.Controls;

namespace Coproducto;

internal partial class VCoproducto : ComplementosInterfaz.Ventana, IDisposable, IHojaCalculos
{
    /// <summary>
    /// The element being edited; every getter and save path reads or writes its data row.
    /// </summary>
    readonly CCoproducto padre;
    bool disposed;

    public VCoproducto(CCoproducto el)
    {
        padre = el;

        InitializeComponent();
        Iniciar();
    }

    private void Ventana_Loaded(object sender, RoutedEventArgs e)
    {
        tabDocs.Content = new CtlDocumentos(padre);
        Recalcular();
    }

    private void Txt_LostFocus(object sender, RoutedEventArgs e)
    {
        Recalcular();
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void BtAceptar_Click(object sender, RoutedEventArgs e)
    {
        // A fresh row copies the identity and layout fields, so the documents tab and
        // GuardarDataset can fill in the rest without touching the live row before the save
        // succeeds.
        Elemento elemento = new()
        {
            Id = padre.GetDatosBase().Id, IdEntorno = padre.GetDatosBase().IdEntorno,
            Tipo = padre.GetDatosBase().Tipo, X = padre.GetDatosBase().X, Y = padre.GetDatosBase().Y,
            Color = padre.GetDatosBase().Color, Repeticiones = padre.GetDatosBase().Repeticiones
        };

        (tabDocs.Content as IBGuardable)!.GuardarDataset(elemento);
        GuardarDataset(elemento);
        // If the save fails, the dialog stays open and the live row is left unchanged.
        if (!CACV.GuardarElemento(elemento))
            return;
        (tabDocs.Content as IBGuardable)!.GuardarDataset(null);
        // Passing null applies the same edits to the parent's own row.
        GuardarDataset(null);

        Tag = true;
        Close();
    }

    private void Ventana_Closed(object sender, EventArgs e)
    {
        // Closing with the cancel button or the window's close button leaves Tag unset. Defaulting
        // it to false lets CerrarVentana cast it to bool.
        Tag ??= false;
        padre.CerrarVentana();
    }

    private void Ventana_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        Owner?.Activate();
    }

    private void Cb_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        Recalcular();
    }

    // ------------------------------------------------------------------------------------------------
    #region IDisposable

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        if (!disposed)
        {
            if (disposing)
            {
                // Removes the handler that Iniciar attached. The disposed flag makes any later
                // calls do nothing.
                ctlTotal.SoltarEventoCambiado(Totales_Ev);
                txtFactorProporcion.Dispose();
            }

            disposed = true;
        }
    }

    #endregion

    #region IHojaCalculo

    public DatasetACV? GetDataSetAire()
    {
        // With no parent, these getters fall back to no dataset, read-only, and no handler.
        if (padre is not null)
            return padre.GetDataset();
        else
            return null;
    }

    public bool GetSoloLectura()
    {
        if (padre is not null)
            return padre.GetSoloLectura();
        else
            return true;
    }

    public EventHandler<CEvCicloVidaArgs>? GetEvCicloVida()
    {
        if (padre is not null)
            return padre.GetEvCicloVida();
        else
            return null;
    }

    #endregion

    private void Iniciar()
    {
        Title = padre.GetDatosBase().Nombre;

        foreach (var et in padre.GetDataset().Entorno.EtapaFK)
        {
            int i = cbEtapa.AñadirItem(et.Id, et.Nombre);
            if (et.Id == padre.GetDatosBase().IdEtapa)
                cbEtapa.SelectedIndex = i;
        }

        cbEtapa.Items.SortDescriptions.Add(
            new System.ComponentModel.SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));

        txtNombre.Text = padre.GetDatosBase().Nombre;
        txtDescripcion.Text = padre.GetDatosBase().Descripcion;
        txtFactorProporcion.Cargar(padre.GetDatosBase().Asignacion, padre.GetDatosBase().IdtAsignacion);
        var c = padre.GetDatosBase().CoproductoFK!;
        // Each combo index is its 3-bit score minus one, read from bits 12, 6, 3 and 0. A score of
        // 0 gives -1, which leaves that box unselected.
        cbCalidadFlI.SelectedIndex = ((int)(c.Calidad >> 12) & 0x7) - 1;
        cbCalidadFlT.SelectedIndex = ((int)(c.Calidad >> 6) & 0x7) - 1;
        cbCalidadFlG.SelectedIndex = ((int)(c.Calidad >> 3) & 0x7) - 1;
        cbCalidadFlTe.SelectedIndex = (int)(c.Calidad & 0x7) - 1;

        ctlTotal.CogerEventoCambiado(Totales_Ev);
        if (padre.GetSoloLectura())
        {
            btAceptar.Visibility = Visibility.Hidden;
        }

        ctlTotal.SoloHC = padre.GetDataset().Entorno.HuellaDeCarbono;
        // Before the window is loaded, Recalcular returns at once. Ventana_Loaded runs it again
        // once the documents tab exists.
        Recalcular();
    }

    private void Totales_Ev(object? sender, EventArgs e)
    {
        // Invoke runs the recalculation on the window's dispatcher thread, whichever thread raised
        // the totals event.
        Dispatcher.Invoke(Recalcular);
    }

    private void Recalcular()
    {
        if (!IsLoaded) return;
        // The previous allocation is saved here and restored at the end, so previews never leave
        // typed values in the row.
        var asigAnt = padre.GetDatosBase().Asignacion;
        var idtAsigAnt = padre.GetDatosBase().IdtAsignacion;

        txtFactorProporcion.Guardar(padre.GetDatosBase(),
            () => padre.GetDatosBase().Asignacion,
            () => padre.GetDatosBase().IdtAsignacion);

        CResultado res = new();
        padre.GetImpactos(ref res, ctlTotal.Metodo);

        // The preview DQR is the mean of the four selected scores; a box with nothing selected
        // counts as 0.
        double dqr = ((ushort)(cbCalidadFlTe.SelectedIndex + 1)
                      + (ushort)(cbCalidadFlG.SelectedIndex + 1)
                      + (ushort)(cbCalidadFlT.SelectedIndex + 1)
                      + (ushort)(cbCalidadFlI.SelectedIndex + 1))
                     / 4.0;

        ctlTotal.SetTotales(res, dqr, padre.GetDataset());

        padre.GetDatosBase().Asignacion = asigAnt;
        padre.GetDatosBase().IdtAsignacion = idtAsigAnt;
    }

    private void GuardarDataset(Elemento? elemento)
    {
        Elemento el = elemento ?? padre.GetDatosBase();
        el.Nombre = txtNombre.Text.Trim();
        el.Descripcion = txtDescripcion.Text.Trim();
        el.IdEtapa = cbEtapa.SelectedIndex != -1 ? cbEtapa.GetByte() : null;

        txtFactorProporcion.Guardar(el, () => el.Asignacion, () => el.IdtAsignacion);

        // Scores are packed as index plus one at bits 0, 3, 6 and 12. For example, indices 2, 1, 3
        // and 4 give 3 + 16 + 256 + 20480 = 20755.
        el.CoproductoFK = new DataSetsBase.ACV.Coproducto
        {
            IdElemento = el.Id,
            IdEntorno = el.IdEntorno,
            Calidad = (uint)((ushort)(cbCalidadFlTe.SelectedIndex + 1)
                      + (ushort)(((cbCalidadFlG.SelectedIndex + 1) << 3))
                      + (ushort)(((cbCalidadFlT.SelectedIndex + 1) << 6))
                      + (ushort)(((cbCalidadFlI.SelectedIndex + 1) << 12)))
        };
    }
}
