/*
 * Wraps a lifecycle event code in EventArgs so handlers can read which action was raised.
 */
using System;


namespace CicloVida
{
    public class CEvCicloVidaArgs : EventArgs
    {
        public CEvCicloVidaArgs(EvCicloVida ev)
        {
            Evento = ev;
        }

        public EvCicloVida Evento { get; set; }

    }


    /// <summary>
    /// Byte-backed, so the thirteen values run 0 to 12 in declaration order.
    /// </summary>
    public enum EvCicloVida : byte
    {
        Abrir,
        AbrirVventana,
        Actualizar,
        ActualizarCalculos,
        CambiarMetodo,
        CambiarImpacto,
        CerrarVentana,
        Copiar,
        Eliminar,
        Mover,
        Nombre,
        Seleccionar,
        SeleccionarUno
    }
}
