using ConversionesDatosV3.AireV3001;
using ConversionesDatosV3.BasesDatos.Exportados;

namespace ConversionesDatosV3;

class DS3_0_0_0DS3_0_0_1
{
    /// <summary>
    /// Values follow declaration order from zero, so Coproducto is 3.
    /// </summary>
    private enum TipoElemento : byte
    {
        Entorno,
        Generico,
        Componente,
        Coproducto,
        Proceso,
        Residuo,
        Subentorno,
        Transporte,
        Relacion,
        Cuadrado,
        Texto,
        Ecoinvent,
        Enlace
    }

    public static void ConvertirEntorno(ref DataSetAire dsnuevo)
    {
        foreach (DataSetAire.ELEMENTORow eRow in dsnuevo.ELEMENTO.Rows)
        {
            if (eRow.tipo == (byte)TipoElemento.Coproducto)
            {
                dsnuevo.COPRODUCTO.AddCOPRODUCTORow(eRow, 14043);
            }
        }
        dsnuevo.VERSION.Rows[0][0] = "3.0.0.1";
    }
}
