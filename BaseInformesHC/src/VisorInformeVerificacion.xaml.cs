/*
 * Window that hosts a WinForms ReportViewer and shows the verification report for a study and
 * method. On load it builds VerificacionDetalleCorporativa for four carbon-footprint norms or
 * VerificacionDetalleProducto otherwise, has it fill the viewer, and closes itself if that fails.
 * Dispose detaches and disposes the host first. It then disposes whichever detail object exists
 * and clears the viewer, swallowing any errors.
 */
using CicloVida;
using GEnums;
using Microsoft.Reporting.WinForms;
using System;
using System.ComponentModel;
using System.Windows;

namespace BaseInformesHC
{
    /// <summary>
    /// Lógica de interacción para VisorInformeVerificacion.xaml
    /// </summary>
    internal partial class VisorInformeVerificacion : ComplementosInterfaz.VentanaBase, IDisposable
    {
        /// <summary>
        /// Starts true and takes the result of the single Cargar call made in Window_Loaded.
        /// </summary>
        public bool EstadoOk = true;
        private VerificacionDetalleCorporativa corporativa;
        private VerificacionDetalleProducto producto;
        private readonly bool esBorrador;
        private readonly CCicloVida cva;
        private readonly GEnums.Metodos metodo;
        private bool disposedValue;

        protected void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Teardown order is host detached and disposed, then detail objects, then the
                    // viewer cleared. The viewer is disposed only if its handle was created, and
                    // exceptions are swallowed so Dispose never throws.
                    ReportViewer rv = ReportViewer1;
                    // dispose managed state (managed objects)
                    wfh.Child = null;
                    wfh.Dispose();

                    try
                    {
                        corporativa?.Dispose();
                        producto?.Dispose();
                        try
                        {
                            rv.Clear();
                        }
                        catch { }
                        if (rv.IsHandleCreated)
                        {
                            rv.Dispose();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }


        public VisorInformeVerificacion(CCicloVida cva, Metodos metodo, bool borrador)
        {
            InitializeComponent();
            this.cva = cva;
            this.metodo = metodo;
            esBorrador = borrador;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
            {
                // Gives focus back to the owner window as this one closes.
                Owner.Activate();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // These are the same four norms that enable the direct/indirect breakdown in the
            // sources annex.
            if (cva.GetDataset().Entorno.IdNormaHuellaCarbono == Normas.GHGProductos || cva.GetDataset().Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion || cva.GetDataset().Entorno.IdNormaHuellaCarbono == Normas.PAS2050 || cva.GetDataset().Entorno.IdNormaHuellaCarbono == Normas.ISO14067)
            {
                corporativa = new VerificacionDetalleCorporativa(cva, metodo);
            }
            else
            {
                producto = new VerificacionDetalleProducto(cva, metodo);
            }

            ReportViewer1.SetDisplayMode(DisplayMode.PrintLayout);

            // Only one of the two objects is ever created, so exactly one of these lines sets
            // EstadoOk.
            if (corporativa != null) EstadoOk = corporativa.Cargar(ReportViewer1, esBorrador);
            if (producto != null) EstadoOk = producto.Cargar(ReportViewer1, esBorrador);

            if (!EstadoOk)
            {
                // A failed load closes the window from inside Loaded, and ShowDialog then returns
                // to the caller.
                Close();
            }
        }
    }
}
