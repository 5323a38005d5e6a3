/*
 * Keeps one process-wide CUnidades: Crear builds and loads it, while Cerrar disposes and clears
 * it, and a second Cerrar does nothing.
 */
using InternalUnidades;

namespace Globales
{
    public enum TipoUnidad
    {
        TODAS = -6, NINGUNA = -5, PARA = -4, Unidad = -3, Pasajeros_TM = -2,
        Masa = 0, Volumen, Superficie, Distancia, Tiempo, Energia, Potencia, Radiactividad, Coste
    }

    public static class Unidades
    {
        public static CUnidades GCUnidades { get; private set; }

        public static bool Crear()
        {
            GCUnidades = new CUnidades();

            // The instance stays assigned even when loading fails and false is returned.
            return GCUnidades.Iniciar();
        }

        public static void Cerrar()
        {
            if (GCUnidades != null)
            {
                GCUnidades.Dispose();
                GCUnidades = null;
            }
        }
    }
}
