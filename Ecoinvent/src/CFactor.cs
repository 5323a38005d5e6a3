
/*
 * Scales the characterisation factors of an Ecoinvent dataset by the absolute value of its
 * reference amount. It returns the dataset's reference unit and reports an optional second unit
 * through a ref parameter.
 */
namespace Ecoinvent;

public static class CFactor
{
    public static short Get(ref List<Globales.CDSFactor > valor, ulong id, ref Nullable<short > idu_para2, GEnums .Metodos metodo)
    {
        Globales .Fuentes .GCFuentes .Ecoinvent .Factores .Get(ref valor, metodo, id );
        DataSetsBase .Ecoinvent .Ecoinvent eco = Globales .Fuentes .GCFuentes .Ecoinvent .GetDatos(id );

        foreach (Globales .CDSFactor fc in valor)
        {
            // Abs drops the sign of the reference amount. For example, a factor of 2 with
            // ValorReferencia -0.5 becomes 1, not -1.
            fc .Valor = fc .Valor  * Math .Abs ( eco .ValorReferencia);
        }
        
        if (eco .IdUnidadPara2 != null)
            idu_para2 = eco .IdUnidadPara2 ;
        return eco .IdUnidadPara ;
    }
    public static short GetSuelo(ref double valor, ulong id, ref Nullable<short > idu_para2, GEnums .Metodos metodo)
    {
        valor = Globales .Fuentes .GCFuentes .Ecoinvent .Factores .GetSuelo (metodo, id );

        DataSetsBase .Ecoinvent .Ecoinvent eco = Globales .Fuentes .GCFuentes .Ecoinvent .GetDatos (id );
        valor = valor * Math .Abs ( eco .ValorReferencia);
        
        if (eco .IdUnidadPara2 != null)
            idu_para2 = eco .IdUnidadPara2 ;
        return eco .IdUnidadPara ;
    }
}
