/*
 * Lets a section report changes through a caller-supplied event handler and add its impact totals
 * and DQR to running values.
 */
using BaseElementos.Totales;
using DataSetsBase.ACV;
using GEnums;
using System;

#nullable disable

namespace BaseElementos
{
    public interface IActualizado
    {
        public void CogerEventoActualizado(EventHandler ev);
        public void GetTotal(ref CResultado totales, ref double dqr);
    }
}
