/*
 * Removes from the dataset every elemental flow, and every ecoinvent row without an aggregate
 * type, that the conversion database reports as invalid, then stamps version 3.14.0.0. Any failed
 * database query aborts the whole conversion with an exception.
 */
using ConversionesDatosV3.AireV31300;
using ConversionesDatosV3.BasesDatos.Exportados;
using System;

namespace ConversionesDatosV3
{
    class DS3_13_0_0DS3_14_0_0
    {
        public static void ConvertirEntorno(ref DataSetAire dsantiguo)
        {
            //Eliminar flujos elementales inválidos
            using (CConversiones dbconversiones = new CConversiones())
            {
                // Walks backwards so that a deletion never shifts a row that is still to be
                // checked.
                for (int i = dsantiguo.FLUJOELEMENTAL.Count - 1; i >= 0; --i)
                {
                    DataSetAire.FLUJOELEMENTALRow r = dsantiguo.FLUJOELEMENTAL[i];
                    bool esvalido = false;
                    if (!dbconversiones.DSF3_13_0_0DSF3_14_0_0_FlujoElementalValido(r.id_flujoelemental, ref esvalido)) throw new Exception("[18] 3.13 -> 3.14 Database read error");
                    if (!esvalido)
                        r.Delete();
                }
                for (int i = dsantiguo.ECOINVENT.Count - 1; i >= 0; --i)
                {
                    DataSetAire.ECOINVENTRow r = dsantiguo.ECOINVENT[i];
                    // Only rows with no aggregate type are checked; aggregate rows are kept as
                    // they are.
                    if (r.Isid_tipo_agregadoNull())
                    {
                        bool esvalido = false;
                        if (!dbconversiones.DSF3_13_0_0DSF3_14_0_0_EcoinventValido(r.id_agregado, ref esvalido)) throw new Exception("[35] 3.13 -> 3.14 Database read error");
                        if (!esvalido)
                            r.Delete();
                    }
                }
                dsantiguo.VERSION[0].id = "3.14.0.0";
            }
        }
    }
}
