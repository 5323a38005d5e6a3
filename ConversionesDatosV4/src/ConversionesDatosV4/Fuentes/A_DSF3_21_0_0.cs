/*
 * Migrates user source data to 3.21 by rewriting four compound ids in place, using one table for
 * both the compound list and the UPR list. CDeteccion.ConvertirFuentes calls it on the current
 * model for inputs below 3.21. Ids outside the table and null lists are left untouched, but
 * dsu.Flujos itself must not be null.
 */
using DataSetsBase.Fuentes_Comunes;

namespace ConversionesDatosV4.Fuentes
{
    internal class A_DSF3_21_0_0
    {
        public static void ConvertirFuentes(DataSetsBase.DatasetsUsuario dsu)
        {
            if (dsu.Flujos.Compuestos != null)
            {
                foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto x in dsu.Flujos.Compuestos)
                {
                    // Each entry is switched once; for example, a compound with id 40884 ends with
                    // 11475.
                    switch (x.IdCompuesto)
                    {
                        case 40864: x.IdCompuesto = 16003; break;
                        case 40884: x.IdCompuesto = 11475; break;
                        case 79168: x.IdCompuesto = 11479; break;
                        case 79319: x.IdCompuesto = 16004; break;
                    }
                }
            }

            if (dsu.Flujos.UPRs != null)
            {
                foreach (DataSetsBase.Fuentes.DatasetUPR x in dsu.Flujos.UPRs)
                {
                    // UPR ids are nullable; UPRs without an id are skipped.
                    if (x.IdCompuesto != null)
                    {
                        switch (x.IdCompuesto)
                        {
                            case 40864: x.IdCompuesto = 16003; break;
                            case 40884: x.IdCompuesto = 11475; break;
                            case 79168: x.IdCompuesto = 11479; break;
                            case 79319: x.IdCompuesto = 16004; break;
                        }
                    }
                }
            }
        }
    }
}
