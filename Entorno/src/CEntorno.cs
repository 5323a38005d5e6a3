using CicloVida;
using DataSetsBase;
using System;
using System.Windows;

namespace Entorno
{
    /// <summary>
    /// Llamada a VEntrno, base del entorno
    /// Hace el distpaht del evento para cerrrar el entorno
    /// </summary>
    public class CEntorno
    {
        readonly DatasetACV dsACV;
        readonly bool l_soloLectura;
        readonly EventHandler<CEvCicloVidaArgs> evCicloVida;
        object ciclo;

        public CEntorno(DatasetACV dsa, bool soloLectura, EventHandler<CEvCicloVidaArgs> evClip, object cicloVacio)
        {
            dsACV = dsa;
            l_soloLectura = soloLectura;
            evCicloVida = evClip;
            ciclo = cicloVacio;
        }

        public DataSetsBase.ACV.Entorno GetDatos()
        { return dsACV.Entorno; }
        public DatasetACV GetDataset()
        { return dsACV; }

        public bool GetSoloLectura()
        { return l_soloLectura; }
        public EventHandler<CEvCicloVidaArgs> GetEvCicloVida()
        { return evCicloVida; }

        /// <summary>
        /// Blocks until the modal window closes, and the window is disposed before any event is
        /// raised.
        /// </summary>
        public void MostrarVentana()
        {
            bool aceptado;
            // ciclo goes by reference, so the window may replace the stored cycle object.
            using (VEntorno v = new(this, ref ciclo)
            {
                Owner = Application.Current.MainWindow
            })
            {
                // ShowDialog returns bool?; a dialog closed without setting DialogResult gives
                // null or false, so only an explicit true counts as accepted.
                aceptado = v.ShowDialog() == true;
            }

            if (aceptado)
            {
                // The canvas hears first that the study's data (its name among them) changed, then
                // that the study was saved, which recalculates every box.
                evCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.Nombre));
                evCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.Actualizar));
            }
        }
    }
}
