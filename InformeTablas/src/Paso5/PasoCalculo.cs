using GEnums;

namespace InformeTablas.Paso5
{
    /// <summary>
    /// Bounds of the per-method loops of the table builders: one pass for each method of GEnums.Metodos.
    /// </summary>
    internal static class PasoCalculo
    {
        public const byte NumMetodos = (byte)Metodos.MAXV;
    }
}
