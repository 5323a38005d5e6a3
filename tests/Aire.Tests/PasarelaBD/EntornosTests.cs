/*
 * Exercises study storage in CEntornos and CACV against a new local database for each test.
 * NuevoEntorno inserts a hidden study row, which Lista leaves out until Activar runs. The tests
 * then save elements, relations, drawings, flows, tags and calculations, and read them back
 * through Cargar. Copies, versions, cancelled imports and tag renames are judged by their effect
 * on the list and on the loaded datasets. Every test inserts its study rows with NuevoEntorno
 * before activating them or saving into them.
 */
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using PasarelaBD;

namespace Aire.Tests.PasarelaBD;

[Collection(nameof(BaseDatosLocal))]
public class EntornosTests : BaseDatosLocalTest
{
    /// <summary>
    /// Only the study, id and name vary between calls, and X is id * 10, so element 2 sits at X 20.
    /// </summary>
    private static Elemento Elemento(ushort idEntorno, ushort id, string nombre)
        => new() { IdEntorno = idEntorno, Id = id, Nombre = nombre, Tipo = TipoElemento.Generico, X = id * 10, Y = 5 };

    /// <summary>
    /// Reads with the flag set to true, which leaves hidden studies out; the cancel test reads with
    /// false and gets unactivated studies too.
    /// </summary>
    private static List<Entorno> Lista()
    {
        List<Entorno> l = [];
        Assert.True(CEntornos.LeerLista(l, true));
        return l;
    }

    /// <summary>
    /// Loads by ref into a new DatasetACV and fails the test if the load returns false.
    /// </summary>
    private static DatasetACV Cargar(ushort id)
    {
        DatasetACV ds = new();
        Assert.True(CEntornos.Cargar(id, ref ds));
        return ds;
    }

    /// <summary>
    /// Study 1 activated, with two elements, a relation between them and a drawing.
    /// </summary>
    private static void Estudio()
    {
        // Activation comes before any content, so study 1 is listed once Estudio returns.
        Assert.True(CEntornos.Activar([1]));
        Assert.True(CACV.GuardarElemento(Elemento(1, 1, "Materia")));
        Assert.True(CACV.GuardarElemento(Elemento(1, 2, "Montaje")));
        // The relation runs from element 1 to element 2, so deleting element 1 must also remove
        // it.
        Assert.True(CACV.GuardarRelacion(new Relacion { IdEntorno = 1, IdOrigen = 1, IdDestino = 2, Nombre = "r" }));
        Assert.True(CACV.GuardarDibujo(new Dibujo { IdEntorno = 1, Id = 1, Texto = "nota", Ancho = 10, Alto = 10 }));
    }

    [Fact]
    public void UnEstudioSeListaAlActivarseYSeLeeComoSeGuardo()
    {
        NuevoEntorno(1);
        // The study inserted by NuevoEntorno is still hidden, so the list is empty.
        Assert.Empty(Lista());
        Estudio();
        Assert.Single(Lista());

        var ds = Cargar(1);
        // The order of loaded elements is not checked, so they are sorted by Id first.
        Assert.Equal(["Materia", "Montaje"], ds.Elementos.OrderBy(x => x.Id).Select(x => x.Nombre));
        Assert.Equal((ushort)2, Assert.Single(ds.Relaciones).IdDestino);
        Assert.Equal("nota", Assert.Single(ds.Dibujos).Texto);

        // Saving a stored element overwrites it.
        var el = ds.Elementos.First(x => x.Id == 2);
        el.Nombre = "Montaje final";
        Assert.True(CACV.GuardarElemento(el));
        Assert.Equal("Montaje final", Cargar(1).Elementos.First(x => x.Id == 2).Nombre);
    }

    [Fact]
    public void BorrarUnElementoSeLlevaSusRelaciones()
    {
        NuevoEntorno(1);
        Estudio();
        // The element passed is newly built with only the study, id and name of the stored one,
        // and the stored element is still removed.
        Assert.True(CACV.BorrarElementos([Elemento(1, 1, "Materia")]));
        var ds = Cargar(1);
        Assert.Equal((ushort)2, Assert.Single(ds.Elementos).Id);
        // Element 2 stays, but the 1 → 2 relation goes with element 1.
        Assert.Empty(ds.Relaciones);
        // The drawing is deleted from just its study and id.
        Assert.True(CACV.BorrarDibujo(new Dibujo { IdEntorno = 1, Id = 1 }));
        Assert.Empty(Cargar(1).Dibujos);
    }

    [Fact]
    public void LaCopiaEsUnEstudioPropioConTodoElContenido()
    {
        NuevoEntorno(1);
        Estudio();
        NuevoEntorno(2);
        // Study 2 must already be inserted; the copy fills it from study 1 under the given name.
        Assert.True(CEntornos.CrearCopia(1, 2, "Copia"));
        // The copy stays hidden until it is activated.
        Assert.Single(Lista());
        Assert.True(CEntornos.Activar([2]));

        var copia = Lista().Single(x => x.Id == 2);
        Assert.Equal("Copia", copia.Nombre);
        // The copy stands alone: no base study and version 0.
        Assert.Null(copia.IdEntornoBase);
        Assert.Equal(0, copia.Version);
        var ds = Cargar(2);
        Assert.Equal(2, ds.Elementos.Count);
        Assert.Single(ds.Relaciones);
        // Copying leaves the source study's two elements in place.
        Assert.Equal(2, Cargar(1).Elementos.Count);

        Assert.True(CEntornos.Borrar(2));
        Assert.DoesNotContain(Lista(), x => x.Id == 2);
        // Deleting the copy does not touch the elements of the study it came from.
        Assert.Equal(2, Cargar(1).Elementos.Count);
    }

    [Fact]
    public void LasVersionesSeNumeranSobreElEstudioBase()
    {
        NuevoEntorno(1);
        Estudio();
        NuevoEntorno(2);
        // Study 3 is a version of version 2, yet both point to root study 1 and are numbered 1 and
        // 2 in order.
        Assert.True(CEntornos.CrearVersion(1, 2));
        NuevoEntorno(3);
        Assert.True(CEntornos.CrearVersion(2, 3));
        Assert.True(CEntornos.Activar([2, 3]));

        var l = Lista();
        Assert.Equal((1, (byte)1), (l.Single(x => x.Id == 2).IdEntornoBase!.Value, l.Single(x => x.Id == 2).Version));
        Assert.Equal((1, (byte)2), (l.Single(x => x.Id == 3).IdEntornoBase!.Value, l.Single(x => x.Id == 3).Version));

        // Converting to version 0 clears the base and resets the number.
        Assert.True(CEntornos.ConvertirAV0(3));
        var v0 = Lista().Single(x => x.Id == 3);
        Assert.Null(v0.IdEntornoBase);
        Assert.Equal(0, v0.Version);
    }

    [Fact]
    public void CancelarSoloBorraLosEstudiosSinActivar()
    {
        NuevoEntorno(1);
        Assert.True(CEntornos.Activar([1]));
        NuevoEntorno(2);
        NuevoEntorno(3);
        // Only listed, unactivated studies go: 1 is active and stays, 2 is deleted, and 3 is not
        // in the list and stays.
        Assert.True(CEntornos.CancelarEntornosImportadosConError([1, 2]));
        List<Entorno> todos = [];
        Assert.True(CEntornos.LeerLista(todos, false));
        Assert.Equal([1, 3], todos.Select(x => (int)x.Id).Order());

        // With null, every unactivated study is deleted, so 3 goes as well and only 1 is left.
        Assert.True(CEntornos.CancelarEntornosImportadosConError(null));
        todos.Clear();
        Assert.True(CEntornos.LeerLista(todos, false));
        Assert.Equal(1, Assert.Single(todos).Id);
    }

    [Fact]
    public void ConvertirAHCMarcaLaHuellaDeCarbono()
    {
        NuevoEntorno(1);
        // NuevoEntorno inserts hcarbono = 1, so it is cleared first to show that ConvertirAHC sets
        // it.
        Sql("UPDATE ENTORNO SET hcarbono = 0");
        Assert.True(CEntornos.Activar([1]));
        Assert.True(CEntornos.ConvertirAHC(1));
        Assert.True(Lista().Single().HuellaDeCarbono);
    }

    [Fact]
    public void LosDatosDelEstudioGuardanSusEtiquetasSinRepetirNombres()
    {
        NuevoEntorno(1);
        NuevoEntorno(2);
        Assert.True(CEntornos.Activar([1, 2]));
        foreach (ushort id in new ushort[] { 1, 2 })
        {
            var etn = Cargar(id).Entorno;
            etn.Nombre = $"Estudio {id}";
            // Study 1 tags "obra" and study 2 tags "OBRA", which differ only in case.
            etn.EntornoACVEtiquetaFK = [new Entorno2Etiqueta { IdEntorno = id, EtiquetaNav = new Etiqueta { Nombre = id == 1 ? "obra" : "OBRA" } }];
            Assert.True(CACV.GuardarElementoEntorno(etn));
        }

        // Names are matched as EsIgual does, so the second study reuses the first one's tag.
        List<Etiqueta> etiquetas = [];
        Assert.True(CEntornos.LeerEtiquetas(etiquetas));
        var obra = Assert.Single(etiquetas);
        Assert.All(Lista(), x => Assert.Equal(obra.Id, Assert.Single(x.EntornoACVEtiquetaFK).IdEtiqueta));
        // Saving the tags also saved the study's new name.
        Assert.Equal("Estudio 2", Lista().Single(x => x.Id == 2).Nombre);

        var etn1 = Cargar(1).Entorno;
        etn1.EntornoACVEtiquetaFK = [new Entorno2Etiqueta { IdEntorno = 1, EtiquetaNav = new Etiqueta { Nombre = "planta" } }];
        Assert.True(CACV.GuardarElementoEntorno(etn1));
        etiquetas.Clear();
        Assert.True(CEntornos.LeerEtiquetas(etiquetas));
        // Renaming "planta" to "Obra" is refused because it matches the existing "obra" tag; a new
        // name such as "nave" is accepted.
        Assert.False(CEntornos.RenombrarEtiqueta(etiquetas.Single(x => x.Nombre == "planta").Id, "Obra"));
        Assert.True(CEntornos.RenombrarEtiqueta(etiquetas.Single(x => x.Nombre == "planta").Id, "nave"));
    }

    [Fact]
    public void GuardarUnElementoGuardadoSustituyeSusFlujos()
    {
        NuevoEntorno(1);
        Assert.True(CEntornos.Activar([1]));
        DatasetsUsuario dsu = new();
        // The source caches are started, as the program does, before a dataset can be made for the
        // flows to point at.
        Assert.True(CFuentes.IniciarCache(ref dsu));
        Assert.True(CFuentes.Factores.IniciarCache());
        Assert.True(CFuentes.Datasets.Crear1(TipoSeccion.MateriaPrima, TipoFuente.HuellaCarbono, "Acero", out var acero));

        var el = Elemento(1, 1, "Materia");
        el.FlujoDatasetFK = [
            new FlujoDataset { Id = 1, Nombre = "a", Tipo = TipoSeccion.MateriaPrima, IdDataset = acero.Id, Cantidad = 2 },
            new FlujoDataset { Id = 2, Nombre = "b", Tipo = TipoSeccion.MateriaPrima, IdDataset = acero.Id, Cantidad = 3 }];
        Assert.True(CACV.GuardarElemento(el));
        Assert.Equal(2, Cargar(1).Elementos.Single().FlujoDatasetFK.Count);

        // The program took flow 1 out and changed flow 2.
        el.FlujoDatasetFK = [new FlujoDataset { IdEntorno = 1, IdElemento = 1, Id = 2, Nombre = "b", Tipo = TipoSeccion.MateriaPrima, IdDataset = acero.Id, Cantidad = 5 }];
        // The second save carries only flow 2, with the study and element keys filled in, and it
        // replaces the stored list.
        Assert.True(CACV.GuardarElemento(el));
        var flujo = Assert.Single(Cargar(1).Elementos.Single().FlujoDatasetFK);
        Assert.Equal(5, flujo.Cantidad);
        // Flow 2 still refers to the dataset, so the dataset stays referenced after flow 1 is
        // dropped.
        Assert.True(CFuentes.Datasets.DatasetTieneReferencias(acero.Id));
    }

    [Fact]
    public void LosCalculosSeGuardanYViajanConLaCopia()
    {
        NuevoEntorno(1);
        Estudio();
        Assert.True(CACV.GuardarCalculos(1, [], [new Calculo { IdEntorno = 1, Id = 1, Formula = "2*3", Total = 6 }, new Calculo { IdEntorno = 1, Id = 2, Formula = "1", Total = 1 }], []));
        // The second call passes id 2 in the second list and calculation 1 with a new formula in
        // the last one; afterwards only calculation 1 remains, with total 8.
        Assert.True(CACV.GuardarCalculos(1, [2], [], [new Calculo { IdEntorno = 1, Id = 1, Formula = "2*4", Total = 8 }]));
        Assert.Equal(8, Assert.Single(Cargar(1).Calculos).Value.Total);

        NuevoEntorno(2);
        Assert.True(CEntornos.CrearCopia(1, 2, "Copia"));
        // The copy takes the calculation as last saved, formula "2*4".
        Assert.Equal("2*4", Assert.Single(Cargar(2).Calculos).Value.Formula);
    }
}
