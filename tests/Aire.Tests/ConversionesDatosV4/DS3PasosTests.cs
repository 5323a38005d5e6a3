/*
 * Runs single steps of the V3 study upgrade chain on small typed data sets and checks each step's
 * row changes and the version it stamps. Each test fills only the rows its step reads. It then
 * calls that step's ConvertirEntorno with the set passed by ref and asserts on the rows and on
 * VERSION[0].id.
 */
using ConversionesDatosV3;
using DS3300 = ConversionesDatosV3.AireV3300.DataSetAire;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// Steps of the V3 study chain on the 3.3.0.0 schema.
/// </summary>
public class DS3PasosTests
{
    static DS3300 Estudio(string version)
    {
        var ds = new DS3300();
        var el = ds.ELEMENTO.NewELEMENTORow();
        el.id = 0;
        ds.ELEMENTO.AddELEMENTORow(el);
        var v = ds.VERSION.NewVERSIONRow();
        v.id = version;
        ds.VERSION.AddVERSIONRow(v);
        return ds;
    }

    [Fact]
    public void En_3_6_4_0_las_normativas_pasan_a_documentos_adjuntos()
    {
        var ds = Estudio("3.3.0.0");
        foreach (var (id, archivo) in new[] { (0, "a.pdf"), (5, "b.pdf") })
        {
            var n = ds.ENTORNO_NORMATIVA.NewENTORNO_NORMATIVARow();
            n.id = id;
            n.archivo = archivo;
            ds.ENTORNO_NORMATIVA.AddENTORNO_NORMATIVARow(n);
        }

        DS3_3_0_0DS3_6_4_0.ConvertirEntorno(ref ds);

        Assert.Equal(-1, ds.Tables.IndexOf("ENTORNO_NORMATIVA"));
        // The old ids come back negated and less one, so 0 gives -1 and 5 gives -6, and each file
        // name moves into direccion.
        Assert.Equal(new[] { (-1, "a.pdf"), (-6, "b.pdf") }, ds.DOCUMENTOSADJUNTOS.Select(d => (d.id, d.direccion)).ToArray());
        Assert.All(ds.DOCUMENTOSADJUNTOS, d => Assert.Equal(0, d.id_elemento));
        Assert.Equal("3.6.4.0", ds.VERSION[0].id);
    }

    [Fact]
    public void En_3_8_0_0_solo_los_agregados_sin_tipo_se_redirigen()
    {
        var ds = Estudio("3.7.0.0");
        foreach (var (id, conTipo) in new[] { (1, false), (2, true) })
        {
            var e = ds.ECOINVENT.NewECOINVENTRow();
            e.id = id;
            e.id_agregado = 375;
            // Only the second row gets an aggregate type and the first leaves id_tipo_agregado
            // null. Only the untyped row is expected to change from 375 to 251.
            if (conTipo) e.id_tipo_agregado = 1;
            ds.ECOINVENT.AddECOINVENTRow(e);
        }

        DS3_7_0_0DS3_8_0_0.ConvertirEntorno(ref ds);

        Assert.Equal(251, ds.ECOINVENT.FindByid(1)!.id_agregado);
        Assert.Equal(375, ds.ECOINVENT.FindByid(2)!.id_agregado);
        Assert.Equal("3.8.0.0", ds.VERSION[0].id);
    }

    [Fact]
    public void En_3_3_0_0_un_flujo_en_hm3_pasa_a_m3_con_el_total_de_su_celda()
    {
        var ds = new ConversionesDatosV3.AireV32110.DataSetAire();
        var v = ds.VERSION.NewVERSIONRow();
        v.id = "3.2.11.0";
        ds.VERSION.AddVERSIONRow(v);
        var hoja = ds.HOJACALCULOS.NewHOJACALCULOSRow();
        hoja.id = 7;
        hoja.total = 0.5;
        ds.HOJACALCULOS.AddHOJACALCULOSRow(hoja);
        var f = ds.FLUJOELEMENTAL.NewFLUJOELEMENTALRow();
        f.id_flujoelemental = 879;
        f.idu_cantidad = 48;
        f.cantidad = 3;
        f.idt_cantidad = 7;
        ds.FLUJOELEMENTAL.AddFLUJOELEMENTALRow(f);

        DS3_2_11_0DS3_3_0_0.ConvertirEntorno(ref ds);

        // The flow linked to cell 7 (total 0.5) ends with unit 22 and quantity 500 instead of its
        // own 3, and it no longer has a cell link.
        Assert.Equal(22, f.idu_cantidad);
        Assert.Equal(500, f.cantidad);
        Assert.True(f.Isidt_cantidadNull());
        Assert.Equal("3.3.0.0", ds.VERSION[0].id);
    }

    [Fact]
    public void En_3_0_0_1_solo_los_coproductos_reciben_su_fila_de_coproducto()
    {
        var ds = new ConversionesDatosV3.AireV3001.DataSetAire();
        var v = ds.VERSION.NewVERSIONRow();
        v.id = "3.0.0.0";
        ds.VERSION.AddVERSIONRow(v);
        // These are a type 3 and a type 2 element, and only the type 3 one (id 1) is expected to
        // get a COPRODUCTO row.
        foreach (var (id, tipo) in new[] { (1, (byte)3), (2, (byte)2) })
        {
            var el = ds.ELEMENTO.NewELEMENTORow();
            el.id = id;
            el.tipo = tipo;
            ds.ELEMENTO.AddELEMENTORow(el);
        }

        DS3_0_0_0DS3_0_0_1.ConvertirEntorno(ref ds);

        var co = Assert.Single(ds.COPRODUCTO);
        Assert.Equal(1, co.id);
        Assert.Equal(14043u, co.calidad);
        Assert.Equal("3.0.0.1", ds.VERSION[0].id);
    }
}
