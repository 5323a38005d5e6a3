using ConversionesDatosV3.AireV31200;
using ConversionesDatosV3.AireV31300;
using ConversionesDatosV3.BasesDatos.Exportados;
using System;
using System.Data;
using ConversionesDatosV3.InternalGEnums;

namespace ConversionesDatosV3
{
    partial class DS3_12_2_2DS3_13_0_0
    {
        /// <summary>
        /// Every quantity still linked to a spreadsheet takes the sheet's total and loses the link,
        /// in each table with an idt_cantidad column.
        /// </summary>
        public static void ConvertirEntorno(ref AireV31200.DataSetAire dsantiguo)
        {
            foreach (DataTable t in dsantiguo.Tables)
            {
                if (t.TableName == "HOJACALCULOS" || t.Columns.IndexOf("idt_cantidad") == -1)
                    continue;
                foreach (DataRow r in t.Rows)
                    ConvertirHojaCalculo(dsantiguo, r);
            }
            dsantiguo.VERSION.Rows[0][0] = "3.13.0.0";
        }

        /// <summary>
        /// Replaces a quantity linked to a spreadsheet with that spreadsheet's current total. If no
        /// sheet has that id, FindByid returns null and reading total throws.
        /// </summary>
        static void ConvertirHojaCalculo(AireV31200.DataSetAire dsantiguo, DataRow r)
        {
            if (!r.IsNull("idt_cantidad"))
            {
                r["cantidad"] = dsantiguo.HOJACALCULOS.FindByid((int)r["idt_cantidad"]).total;
                // Clearing the link keeps the copied total from being treated as a live
                // spreadsheet reference in the 3.13 schema.
                r["idt_cantidad"] = DBNull.Value;
            }
        }
    }
}
