/*
 * Runs two steps, BorrarIds and then CambiarIds, on the imported DataSet once for each name in a
 * fixed list of table names. The DataSet is passed by reference at every step, so any helper may
 * replace the caller's instance.
 */
using System.Data;

namespace ConversionesDatosV3
{
    internal partial class DSF3_1_4_2DSF3_1_6_0
    {
        public static void ConvertirFuentes(ref DataSet importado)
        {
            // Sixteen names, a _COMPUESTO and a _UPR entry for each of eight categories; the array
            // order is the processing order.
            string[] remover = new string[]{  "ALMACEN_COMPUESTO",
                                              "ALMACEN_UPR",
                                              "COMBUSTIBLE_COMPUESTO",
                                              "COMBUSTIBLE_UPR",
                                              "ENERGIA_COMPUESTO",
                                              "ENERGIA_UPR",
                                              "MATERIAPRIMA_COMPUESTO",
                                              "MATERIAPRIMA_UPR",
                                              "RESIDUO_COMPUESTO",
                                              "RESIDUO_UPR",
                                              "SERVICIO_COMPUESTO",
                                              "SERVICIO_UPR",
                                              "USOTERRENO_COMPUESTO",
                                              "USOTERRENO_UPR",
                                              "VEHICULO_COMPUESTO",
                                              "VEHICULO_UPR"};

            foreach (string tn in remover)
            {
                // For each name, BorrarIds runs before CambiarIds, and both finish before the next
                // name starts.
                BorrarIds(ref importado, tn);
                CambiarIds(ref importado, tn);
            }
        }
    }
}
