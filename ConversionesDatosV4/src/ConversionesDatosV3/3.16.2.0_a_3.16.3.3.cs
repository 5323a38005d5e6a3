using ConversionesDatosV3.AireV3_16_2_0;
using ConversionesDatosV3.BasesDatos.Exportados;
using DataSetsBase3_17_3_2.Ecoinvent;
using System.Collections.Generic;

namespace ConversionesDatosV3
{
    class DS3_16_2_0DS3_16_3_3
    {
        public static void ConvertirEntorno(ref DataSetAire dsantiguo)
        {
            dsantiguo.ECOINVENT_AGREGADO.Columns.Add("idu_elemento_agregado", typeof(short));
            dsantiguo.ECOINVENT_AGREGADO.Columns.Add("idu_elemento_agregado_unidad2", typeof(short));
            using (CConversiones dbconversiones = new CConversiones())
                foreach (DataSetAire.ECOINVENT_AGREGADORow agregado in dsantiguo.ECOINVENT_AGREGADO)
                {
                    if (agregado.Isid_ecoinvent_baseNull())
                    {
                        //Mapro legacy
                        agregado["idu_elemento_agregado"] = agregado.idu_cantidad;
                        // The second unit column stays DBNull when the row has no second quantity
                        // unit.
                        if (!agregado.Isidu_cantidad2Null())
                            agregado["idu_elemento_agregado_unidad2"] = agregado.idu_cantidad2;
                        continue;
                    }
                    else
                    {
                        var ecosencontrados = new Dictionary<ulong, Ecoinvent>();
                        // The key is seeded with null, so an entry the load leaves unfilled is
                        // still null for the check below.
                        ecosencontrados.Add(agregado.id_ecoinvent_base, null);
                        dbconversiones.Eco_Cargar(new List<ulong> { agregado.id_ecoinvent_base }, ref ecosencontrados);
                        //Comprobar discrepancias en el tratamiento de ecoinvent
                        if (ecosencontrados[agregado.id_ecoinvent_base] == null) //Si no se ha podido cargar el ecoinvent por alguna razón
                        {
                            uint version = InternalGEnums.VersionEcoinvent.GetVersion(agregado.id_ecoinvent_base);
                            throw new System.Exception($"Ecoinvent {(version >> 16) & 0xff}.{(version >> 8) & 0xff}.{version & 0xff} {CTraductor.GetEcoRequired()}");
                        }
                        else
                        {
                            agregado["idu_elemento_agregado"] = ecosencontrados[agregado.id_ecoinvent_base].IdU_para;
                            // IdU_para2 is nullable; without a value the second unit column is
                            // left DBNull.
                            if (ecosencontrados[agregado.id_ecoinvent_base].IdU_para2.HasValue)
                                agregado["idu_elemento_agregado_unidad2"] = ecosencontrados[agregado.id_ecoinvent_base].IdU_para2;
                        }
                    }
                }
            dsantiguo.VERSION[0].id = "3.16.3.3";
        }
    }
}
