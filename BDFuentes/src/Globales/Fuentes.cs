/*
 * Holds the process-wide CExportados instance. Crear builds a new one and returns the result of
 * its user source's Iniciar, and Cerrar disposes it and clears the property, doing nothing when it
 * is already null.
 */
namespace Globales
{
    public static class Fuentes
    {
        public static BDFuentes.ClasesInternas.CExportados GCFuentes
        {
            get;
            private set;
        }
        public static bool Crear(System.IProgress<string> ActualizarPrecarga, bool comprobarFactores, bool forzarComprobar)
        {
            GCFuentes = new BDFuentes.ClasesInternas.CExportados();
            return GCFuentes.Usuario.Iniciar(ActualizarPrecarga, comprobarFactores, forzarComprobar);
        }
        public static void Cerrar()
        {
            if (GCFuentes != null)
            {
                GCFuentes.Dispose();
                GCFuentes = null;
            }
        }
    }
}
