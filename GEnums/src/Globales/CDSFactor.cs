/*
 * Pairs a numeric factor with its impact kind and unit id, where only Valor can change after
 * construction.
 */
using GEnums;

namespace Globales;

public class CDSFactor
{

    public CDSFactor(TipoImpacto impacto, double valor, short idUnidad)
    {
        Impacto = impacto;
        Valor = valor;
        IdUnidad = idUnidad;
    }

    public TipoImpacto Impacto { get; }
    public double Valor { get; set; }
    public short IdUnidad { get; }
}
