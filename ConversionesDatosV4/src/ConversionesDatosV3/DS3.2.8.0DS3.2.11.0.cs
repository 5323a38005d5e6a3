using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.Versioning;

using AireV328 = ConversionesDatosV3.AireV3280;

namespace ConversionesDatosV3
{
    [SupportedOSPlatform("windows")]
    class DS3_2_8_0DS3_2_11_0
    {
        public static void ConvertirEntorno(ref AireV328.DataSetAire dsantiguo)
        {
            AireV328.DataSetAire.DIBUJOSDataTable dibujos = dsantiguo.DIBUJOS;
            dibujos.Columns.Add("fondo", typeof(int));
            dibujos.Columns.Add("posicion", typeof(byte));
            dibujos.Columns.Add("fuenten", typeof(string));

            foreach (AireV328.DataSetAire.DIBUJOSRow dibujo in dibujos.Rows)
            {
                // Rows without text move their color to the background, turn black, and get an
                // empty text, the default font and position 0. Text rows leave fondo and posicion
                // null.
                if (dibujo.IstextoNull())
                {
                    dibujo["fondo"] = dibujo.color;
                    dibujo.color = Color.Black.ToArgb();
                    dibujo.texto = "";
                    dibujo["fuenten"] = "Verdana, 12pt";
                    dibujo["posicion"] = (byte)0;
                    continue;
                }

                Font fuente = new Font("Verdana", 12);

                try
                {
                    // If the stored font can't be turned into a Font, the Verdana 12 default
                    // stays.
                    fuente = Font.FromLogFont(dibujo.fuente);
                }
                catch { }

                System.Drawing.FontConverter FC = new System.Drawing.FontConverter();
                dibujo["fuenten"] = FC.ConvertToInvariantString(fuente);

                fuente.Dispose();
            }

            dibujos.Columns.Remove("fuente");
            dibujos.Columns["fuenten"].Caption = "fuente";
            dibujos.Columns["fuenten"].ColumnName = "fuente";

            dsantiguo.VERSION.Rows[0][0] = "3.2.11.0";
        }
    }
}
