using System;

namespace V2aV3
{
    /// <summary>
    /// What the import phases report their progress to: the VMensajes dialog, or any other
    /// receiver when the import runs without it.
    /// </summary>
    internal interface IMensajes
    {
        void Esperar();
        void SetTexto(string txt);
        void SetStatus();
        void SetTotal(int v);
        void Error(string mensaje);
        void Cerrar(bool res);
    }
}
