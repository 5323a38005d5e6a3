using System.Data;
using ConversionesDatosV3;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// The 3.1.4.2 -> 3.1.6.0 step of the version-3 sources: rows of dropped compounds go, renamed
/// compounds take their new id, and in UPR tables only compound rows (id_tipo 0) are touched.
/// The 3.2.2.0 -> 3.2.3.0 step re-encodes only negative service and land-use ids.
/// </summary>
public class DSFV3Tests
{
    [Fact]
    public void Las_fuentes_3_1_4_2_pierden_los_compuestos_dados_de_baja_y_renombran_los_demas()
    {
        DataSet ds = new();
        DataTable comp = ds.Tables.Add("ALMACEN_COMPUESTO");
        comp.Columns.Add("id_compuesto", typeof(int));
        foreach (int id in new[] { 20536, 131453, 5 })
            comp.Rows.Add(id);
        DataTable upr = ds.Tables.Add("ALMACEN_UPR");
        upr.Columns.Add("id_elemento", typeof(int));
        upr.Columns.Add("id_tipo", typeof(byte));
        upr.Rows.Add(20536, (byte)0);
        upr.Rows.Add(20536, (byte)1);
        upr.Rows.Add(131826, (byte)0);

        DSF3_1_4_2DSF3_1_6_0.ConvertirFuentes(ref ds);

        Assert.Equal([3891, 5], comp.Rows.Cast<DataRow>().Select(r => (int)r["id_compuesto"]));
        Assert.Equal([(20536, 1), (950, 0)], upr.Rows.Cast<DataRow>().Select(r => ((int)r["id_elemento"], (int)(byte)r["id_tipo"])));
    }

    [Fact]
    public void Las_fuentes_3_2_2_0_mueven_solo_los_servicios_de_id_negativo()
    {
        DataSet ds = new();
        DataTable upr = ds.Tables.Add("SERVICIO_UPR");
        upr.Columns.Add("id_elemento", typeof(int));
        upr.Columns.Add("id_tipo", typeof(short));
        upr.Rows.Add(-33, (short)5);
        upr.Rows.Add(47, (short)5);

        DSF3_2_2_0DSF3_2_3_0.ConvertirFuentes(ref ds);

        Assert.Equal([(-529, 11), (47, 5)], upr.Rows.Cast<DataRow>().Select(r => ((int)r["id_elemento"], (int)(short)r["id_tipo"])));
    }
}
