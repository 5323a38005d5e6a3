/*
 * Hosts the ReportViewer that shows the soil report. On load it sets print layout, builds a
 * CInforme for the life-cycle object and method, and closes itself if loading fails.
 */
using GEnums;
using System;
using System.Windows;

namespace InformeSuelo
{
    partial class VisorInforme : ComplementosInterfaz.VentanaBase, IDisposable
    {
        CInforme informe;
        private readonly CicloVida.CCicloVida cva;
        private readonly bool esBorrador;

        #region IDisposable

        private bool disposedValue;

        /// <summary>
        /// Order matters. The report object is disposed first so its subreport handler is removed.
        /// The viewer is detached from the host before the host is disposed, and is cleared and
        /// disposed last. Errors while clearing or disposing the viewer are ignored, and it is
        /// disposed only if its window handle was created.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    informe?.Dispose();
                    Microsoft.Reporting.WinForms.ReportViewer rep = ReportViewer1;
                    wfh.Child = null;
                    wfh.Dispose();
                    try
                    {
                        try
                        {
                            rep.Clear();
                        }
                        catch
                        {
                        }
                        if (rep.IsHandleCreated)
                        {
                            rep.Dispose();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            disposedValue = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        readonly Metodos metodo = Metodos.MAXV;
        public bool EstadoOk = true;
        public VisorInforme(CicloVida.CCicloVida cva, bool borrador, Metodos metodo)
        {
            InitializeComponent();
            this.cva = cva;
            esBorrador = borrador;
            this.metodo = metodo;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reactivates the owner so it regains focus when the viewer closes.
            if (Owner != null) Owner.Activate();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ReportViewer1.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            informe = new CInforme(cva, metodo);
            // EstadoOk becomes false only when CInforme.Cargar returns false, and the window then
            // closes straight away.
            if (informe != null) EstadoOk = informe.Cargar(ReportViewer1, esBorrador);
            if (!EstadoOk)
            {
                Close();
            }
        }
    }
}
