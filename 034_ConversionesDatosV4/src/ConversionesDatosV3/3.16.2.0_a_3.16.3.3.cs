using ConversionesDatosV3.AireV3_16_2_0;
using ConversionesDatosV3.BasesDatos.Exportados;
using DataSetsBase3_17_3_2.Ecoinvent;
using System.Collections.Generic;

namespace ConversionesDatosV3
{
    class DS3_16_2_0DS3_16_3_3
    {
        /// <summary>
        /// Adds unit columns to each aggregate, filled either from the row itself or from the
        /// reference ecoinvent record.
        /// </summary>
        public static void ConvertirEntorno(ref DataSetAire dsantiguo)
        {
            // These columns must exist before the loop writes to them by name.
            dsantiguo.ECOINVENT_AGREGADO.Columns.Add("idu_elemento_agregado", typeof(short));
            dsantiguo.ECOINVENT_AGREGADO.Columns.Add("idu_elemento_agregado_unidad2", typeof(short));
            using (CConversiones dbconversiones = new CConversiones())
                foreach (DataSetAire.ECOINVENT_AGREGADORow ECOINVENT_AGREGADO in dsantiguo.ECOINVENT_AGREGADO)
                {
                    // With no base ecoinvent, the units come from the row's own quantity units.
                    // The second unit stays empty when idu_cantidad2 is null.
                    if (ECOINVENT_AGREGADO.Isid_ecoinvent_baseNull())
                    {
                        //Mapro legacy
                        ECOINVENT_AGREGADO["idu_elemento_agregado"] = ECOINVENT_AGREGADO.idu_cantidad;
                        if (!ECOINVENT_AGREGADO.Isidu_cantidad2Null())
                            ECOINVENT_AGREGADO["idu_elemento_agregado_unidad2"] = ECOINVENT_AGREGADO.idu_cantidad2;
                        continue;
                    }
                    else
                    {
                        var k = new Dictionary<ulong, Ecoinvent>();
                        k.Add(ECOINVENT_AGREGADO.id_ecoinvent_base, null);
                        // Each row with a base does its own single-id lookup.
                        dbconversiones.Eco_Cargar(new List<ulong> { ECOINVENT_AGREGADO.id_ecoinvent_base }, ref k);
                        //Comprobar discrepancias en el tratamiento de ecoinvent
                        if (k[ECOINVENT_AGREGADO.id_ecoinvent_base] == null) //Si no se ha podido cargar el ecoinvent por alguna razón
                        {
                            // The version is decoded the same way as elsewhere, with one byte each
                            // for major, minor and patch.
                            uint veo = InternalGEnums.VersionEcoinvent.GetVersion(ECOINVENT_AGREGADO.id_ecoinvent_base);
                            throw new System.Exception($"Ecoinvent {(veo >> 16) & 0xff}.{(veo >> 8) & 0xff}.{veo & 0xff} {CTraductor.GetEcoRequired()}");
                        }
                        else
                        {
                            // The unit comes from the reference record. The second unit is written
                            // only when the record has one.
                            ECOINVENT_AGREGADO["idu_elemento_agregado"] = k[ECOINVENT_AGREGADO.id_ecoinvent_base].IdU_para;
                            if (k[ECOINVENT_AGREGADO.id_ecoinvent_base].IdU_para2.HasValue)
                                ECOINVENT_AGREGADO["idu_elemento_agregado_unidad2"] = k[ECOINVENT_AGREGADO.id_ecoinvent_base].IdU_para2;
                        }
                    }
                }
            dsantiguo.VERSION[0].id = "3.16.3.3";
        }
    }
}
