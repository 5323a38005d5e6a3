/*
 * Brings serialized life-cycle datasets and user source datasets up to the current model by
 * packing dotted four-part version strings into one UInt32 each and comparing them. An older input
 * is first read into the 3.18 model and migrated if it is below 3.19. It is then round-tripped
 * into the current model and migrated again if it is below 3.21. Each step raises v1 so the next
 * test sees the version already reached.
 */
using System;
using System.Text.Json;

namespace ConversionesDatosV4
{
    public static class CDeteccion
    {
        /// <summary>
        /// Public entry point; it forwards to the private overload with a local flag that the
        /// caller never sees.
        /// </summary>
        public static void ConvertirEntorno(out DataSetsBase.DatasetACV salida, object entrada, string VERSIONENTRADA, string VERSIONDATASET)
        {
            bool xx = false;
            ConvertirEntorno(out salida, entrada, VERSIONENTRADA, VERSIONDATASET, ref xx);
        }

        private static void ConvertirEntorno(out DataSetsBase.DatasetACV salida, object entrada, string VERSIONENTRADA, string VERSIONDATASET, ref bool faltaEcoinvent)
        {
            salida = null;
            UInt32 v1 = (UInt32)(int.Parse(VERSIONENTRADA.Split('.')[0]) << 24 |
                        int.Parse(VERSIONENTRADA.Split('.')[1]) << 16 |
                        int.Parse(VERSIONENTRADA.Split('.')[2]) << 8 |
                        int.Parse(VERSIONENTRADA.Split('.')[3]) << 0);
            UInt32 v2 = (UInt32)(int.Parse(VERSIONDATASET.Split('.')[0]) << 24 |
                        int.Parse(VERSIONDATASET.Split('.')[1]) << 16 |
                        int.Parse(VERSIONDATASET.Split('.')[2]) << 8 |
                        int.Parse(VERSIONDATASET.Split('.')[3]) << 0);
            if (v1 > v2)//dsv1 es de una vesión más reciente y no se puede abrir
                throw new Exception(CTraductor.Gets331());
            else if (v1 < v2)//dsv1 es de una versión más antigua y debe de ser transformada a la versión actual
            {
                if (v1 < 0x3_13_00_00)//DS_EntornoV3_18_0
                {
                    // On this path entrada must be a JsonElement, otherwise the cast throws
                    // InvalidCastException.
                    entrada = JsonSerializer.Deserialize<AireV3_18_0_0.DataSetsBase.DatasetACV>((JsonElement)entrada);
                    ACVs.DS3_18_0_0DS3_19_0_0.ConvertirEntorno((AireV3_18_0_0.DataSetsBase.DatasetACV)entrada);
                    v1 = 0x3_13_00_00;
                }
                if (v1 < 0x3_15_00_00)
                {
                    // The serialize/deserialize pair moves the data from the 3.18 type, or from
                    // the raw JsonElement, into the current type.
                    entrada = JsonSerializer.Deserialize<DataSetsBase.DatasetACV>(JsonSerializer.Serialize(entrada));
                    ACVs.A_DS3_21_0_0.ConvertirEntorno((DataSetsBase.DatasetACV)entrada);
                    v1 = 0x3_15_00_00;
                }
            }
            // Also runs when both versions are equal, so the caller always receives a fresh
            // instance of the current type.
            string s = JsonSerializer.Serialize(entrada);
            salida = JsonSerializer.Deserialize<DataSetsBase.DatasetACV>(s);
        }

        public static void ConvertirFuentes(out DataSetsBase.DatasetsUsuario salida, object entrada, string VERSIONENTRADA, string VERSIONAIRE)
        {
            salida = null;
            UInt32 v1 = (UInt32)(int.Parse(VERSIONENTRADA.Split('.')[0]) << 24 |
                        int.Parse(VERSIONENTRADA.Split('.')[1]) << 16 |
                        int.Parse(VERSIONENTRADA.Split('.')[2]) << 8 |
                        int.Parse(VERSIONENTRADA.Split('.')[3]) << 0);
            UInt32 v2 = (UInt32)(int.Parse(VERSIONAIRE.Split('.')[0]) << 24 |
                        int.Parse(VERSIONAIRE.Split('.')[1]) << 16 |
                        int.Parse(VERSIONAIRE.Split('.')[2]) << 8 |
                        int.Parse(VERSIONAIRE.Split('.')[3]) << 0);
            // This path has no newer-version check: input above VERSIONAIRE skips migration and is
            // deserialized as it is.
            if (v1 < v2)//dsv1 es de una versión más antigua y debe de ser transformada a la versión actual
            {
                if (v1 < 0x3_13_00_00)//DS_EntornoV3_18_0
                {
                    entrada = JsonSerializer.Deserialize<AireV3_18_0_0.DataSetsBase.DatasetsUsuario>((JsonElement)entrada);
                    Fuentes.DSF3_18_0_0DSF3_19_0_0.ConvertirFuentes((AireV3_18_0_0.DataSetsBase.DatasetsUsuario)entrada);
                    v1 = 0x3_13_00_00;
                }
                if (v1 < 0x3_15_00_00)
                {
                    entrada = JsonSerializer.Deserialize<DataSetsBase.DatasetsUsuario>(JsonSerializer.Serialize(entrada));
                    Fuentes.A_DSF3_21_0_0.ConvertirFuentes((DataSetsBase.DatasetsUsuario)entrada);
                    v1 = 0x3_15_00_00;
                }
            }
            string s = JsonSerializer.Serialize(entrada);
            salida = JsonSerializer.Deserialize<DataSetsBase.DatasetsUsuario>(s);
        }
    }
}
