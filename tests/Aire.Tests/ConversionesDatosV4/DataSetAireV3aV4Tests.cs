namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// A V3 study as the V3-to-V4 migration reads it (3.16.3.3 schema): the study's XML reads back
/// into the typed data set, and the schema's keys carry a renumbered element or sheet cell to the
/// rows that point at it.
/// </summary>
public class DataSetAireV3aV4Tests
{
    [Fact]
    public void Un_estudio_V3_se_lee_y_sus_claves_siguen_al_elemento_renumerado()
    {
        var ds = new V3aV4.DataSetAire();
        var el = ds.ELEMENTO.NewELEMENTORow();
        el.id = 1;
        ds.ELEMENTO.AddELEMENTORow(el);
        var hoja = ds.HOJACALCULOS.NewHOJACALCULOSRow();
        hoja.id = 5;
        ds.HOJACALCULOS.AddHOJACALCULOSRow(hoja);
        var mp = ds.MATERIAPRIMA.NewMATERIAPRIMARow();
        mp.id_elemento = 1;
        mp.idt_cantidad = 5;
        ds.MATERIAPRIMA.AddMATERIAPRIMARow(mp);

        using var ms = new MemoryStream();
        ds.WriteXml(ms);
        ms.Position = 0;
        var leido = new V3aV4.DataSetAire();
        leido.ReadXml(ms);

        leido.ELEMENTO.FindByid(1)!.id = 17;
        leido.HOJACALCULOS.FindByid(5)!.id = 21;

        Assert.Equal(17, leido.MATERIAPRIMA[0].id_elemento);
        Assert.Equal(21, leido.MATERIAPRIMA[0].idt_cantidad);
        leido.ELEMENTO.FindByid(17)!.Delete();
        Assert.Equal(0, leido.MATERIAPRIMA.Count);
    }
}

