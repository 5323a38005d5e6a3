/*
 * Reshapes the data for 3.16.0.0. The environment row loses its location and product text, those
 * two columns get generic labels, and the period columns are dropped. Element types 2, 4, 5 and 7,
 * and the matching ecoinvent aggregate types, are folded into type 1.
 */
using ConversionesDatosV3.AireV31300;
using ConversionesDatosV3.BasesDatos.Exportados;

namespace ConversionesDatosV3
{
    class DS3_14_0_0DS3_16_0_0
    {
        public static void ConvertirEntorno(ref DataSetAire dsantiguo)
        {
            // Only row 0 is cleared, so the table must hold at least that row. The values are
            // emptied before the rename so that no old text survives under the new labels.
            dsantiguo.ENTORNO[0].ubicacion = "";
            dsantiguo.ENTORNO[0].productoservicio = "";
            dsantiguo.ENTORNO.ubicacionColumn.Caption = "etiqueta1";
            dsantiguo.ENTORNO.ubicacionColumn.ColumnName = "etiqueta1";
            dsantiguo.ENTORNO.productoservicioColumn.Caption = "etiqueta2";
            dsantiguo.ENTORNO.productoservicioColumn.ColumnName = "etiqueta2";
            dsantiguo.ENTORNO.Columns.Remove(dsantiguo.ENTORNO.periodoColumn);
            dsantiguo.ENTORNO.Columns.Remove(dsantiguo.ENTORNO.idu_periodoColumn);

            //Eliminar colores de elemento salvo en SImapro que se usan como interno
            foreach (DataSetAire.ELEMENTORow elemento in dsantiguo.ELEMENTO)
            {
                // Types 4, 5 and 7 keep their stored color; only type 2 is given the fixed color
                // below.
                if (elemento.tipo == 4 /*Allocado*/ || elemento.tipo == 5 /*Consolidado*/ || elemento.tipo == 7 /*Elemental*/)
                {
                    elemento.tipo = 1; /*SImapro*/
                    continue;
                }
                if (elemento.tipo == 2 /*Packaging*/)
                {
                    elemento.color = 0xffc6dc9c;
                    elemento.tipo = 1; /*SImapro*/
                }
            }

            //Eliminar ecoinvent en agregados que no son SImapro
            foreach (DataSetAire.ECOINVENTRow ecoinvent in dsantiguo.ECOINVENT)
            {
                // Null aggregate types are skipped because the typed getter cannot read them;
                // types other than 2, 4, 5 and 7 stay unchanged.
                if (!ecoinvent.Isid_tipo_agregadoNull())
                {
                    switch (ecoinvent.id_tipo_agregado)
                    {
                        case 2 /*Packaging */:
                        case 4 /*Allocado*/:
                        case 5 /*Consolidado*/:
                        case 7 /*Elemental*/:
                            ecoinvent.id_tipo_agregado = 1; /*Simapro*/
                            break;
                    }
                }
            }

            dsantiguo.VERSION[0].id = "3.16.0.0";
        }
    }
}
