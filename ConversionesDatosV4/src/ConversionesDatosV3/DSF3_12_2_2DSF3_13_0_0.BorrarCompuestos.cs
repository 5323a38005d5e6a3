/*
 * Deletes from the table named tabla plus _COMPUESTO every row whose id_dataset equals id, and
 * does nothing when that table is absent.
 */
using System;
using System.Data;

namespace ConversionesDatosV3
{
    partial class DSF3_12_2_2DSF3_13_0_0
    {
        static void BorrarCompuestos(DataSet dsnuevo, string tabla, int id)
        {
            if (dsnuevo.Tables.IndexOf(tabla + "_COMPUESTO") == -1) return;

            // The loop walks backwards so that RemoveAt does not shift rows that have not been
            // checked yet.
            for (int i = dsnuevo.Tables[tabla + "_COMPUESTO"].Rows.Count - 1; i >= 0; i--)
            {
                if ((int)dsnuevo.Tables[tabla + "_COMPUESTO"].Rows[i]["id_dataset"] == id)
                {
                    dsnuevo.Tables[tabla + "_COMPUESTO"].Rows.RemoveAt(i);
                }
            }
        }

    }
}
