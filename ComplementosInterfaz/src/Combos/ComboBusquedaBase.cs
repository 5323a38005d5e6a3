/*
 * Base for search combo boxes that lets subclasses report when they start or stop loading through
 * EvCargando, and that releases its data context when disposed. The static constructor makes the
 * default style lookup use this type's key, so a theme style keyed to ComboBusquedaBase is picked
 * up by default.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ComplementosInterfaz.Combos;

public abstract class ComboBusquedaBase : ComboBox, IDisposable
{
    public class CargandoEventArgs : EventArgs
    {
        public bool Cargando
        {
            get; set;
        }
    }

    /// <summary>
    /// Guards Dispose so the data context is released at most once.
    /// </summary>
    private bool disposed = false;

    public event EventHandler<CargandoEventArgs> EvCargando;

    static ComboBusquedaBase() => DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboBusquedaBase), new FrameworkPropertyMetadata(typeof(ComboBusquedaBase)));

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Disposes the DataContext when it is IDisposable and then clears it, whatever the value of
    /// disposing; later calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposed)
        {
            if (this.DataContext is IDisposable)
                (this.DataContext as IDisposable).Dispose();

            DataContext = null;

            disposed = true;
        }
    }

    /// <summary>
    /// Sends a new args object each time; nothing happens when no handler is attached.
    /// </summary>
    protected void SetCargandoEv(bool onoff)
    {
        EvCargando?.Invoke(this, new CargandoEventArgs()
        {
            Cargando = onoff
        });
    }
}
