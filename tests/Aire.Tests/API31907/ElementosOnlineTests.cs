/*
 * Saves, moves, replaces and deletes study elements and user datasets through the server's
 * dispatcher, then reloads the study with CEntornoSQLCargar to check what the database holds. Caja
 * builds element 1, "Caja", with one elemental flow per id given, and Cargar reads the load answer
 * into DtoCargado, which exposes each flow list beside the ACV part. Some tests write rows
 * straight into the domain database through DBContextCifradoOnline before the calls: an Ecoinvent
 * id, or dataset categories and their links.
 */
using API_3_19_0_7.BasesDatos.ACV;
using API_3_19_0_7.BasesDatos.EF.Aire;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using GEnums;

namespace Aire.Tests.API31907Tests;

/// <summary>
/// Element and dataset saves and deletes online, with the names and arguments the client sends.
/// </summary>
[Collection(nameof(ServidorOnline))]
public class ElementosOnlineTests : ServidorOnlineTest
{
    /// <summary>
    /// Every flow belongs to element 1 of the given study and its Cantidad equals its id; with no
    /// ids the element has no flows.
    /// </summary>
    private static Elemento Caja(ushort entorno, params ushort[] flujos) => new()
    {
        Id = 1, IdEntorno = entorno, Nombre = "Caja",
        FlujoElementalFK = [.. flujos.Select(f => new FlujoElemental { Id = f, IdEntorno = entorno, IdElemento = 1, Nombre = "CO2", Cantidad = f })]
    };

    /// <summary>
    /// Each call reloads from the server, so the checks see the stored state, not the objects that
    /// were sent.
    /// </summary>
    private static DtoCargado Cargar(ushort id) => Servidor.Post<DtoCargado>("CEntornoSQLCargar", "es", [id]);

    [MariaDbFact]
    public void Elemento_SeSobrescribeConSusFlujosYSeBorraSoloEnSuEstudio()
    {
        ushort id = Servidor.Post<ushort>("CEntornoSQLNuevo", "es", [false]);
        ushort otro = Servidor.Post<ushort>("CEntornoSQLNuevo", "es", [false]);
        // The same element id is saved in another study first, so the delete below can be shown to
        // stay inside its own study.
        Servidor.Put("CDatasetAireGuardarElemento", "es", [Caja(otro)]);

        Servidor.Put("CDatasetAireGuardarElemento", "es", [Caja(id, 1, 2)]);
        // The second save replaces flows 1 and 2 with 2 and 3: flow 1 is gone, not merged.
        Servidor.Put("CDatasetAireGuardarElemento", "es", [Caja(id, 2, 3)]);
        Assert.Equal([2, 3], Cargar(id).FlujosElementales.Select(x => (int)x.Id));

        // The element sent to the delete has no flows, yet its stored flows are removed with it.
        Servidor.Put("CDatasetAireBorrarElementos", "es", [new List<Elemento> { Caja(id) }]);

        Assert.Empty(Cargar(id).ACV.Elementos);
        Assert.Empty(Cargar(id).FlujosElementales);
        Assert.Single(Cargar(otro).ACV.Elementos);
    }

    [MariaDbFact]
    public void Elementos_SeAñadenYSeMuevenTambienLosNuevos()
    {
        ushort id = Servidor.Post<ushort>("CEntornoSQLNuevo", "es", [false]);
        Servidor.Put("CDatasetAireGuardarElemento", "es", [Caja(id)]);
        Elemento nuevo = new() { Id = 2, IdEntorno = id, Nombre = "Nueva" };

        // The position map is keyed by element id and covers both element 1, already saved, and
        // element 2, added in the same call.
        Servidor.Put("CDatasetAireAñadirElementosYMover", "es",
            [new List<Elemento> { nuevo }, new Dictionary<ushort, Point> { [1] = new(30, 40), [2] = new(7, 8) }]);

        var cajas = Cargar(id).ACV.Elementos.OrderBy(x => x.Id).Select(x => (x.Id, x.X, x.Y));
        // Element ids are cast to int, and X and Y are compared as doubles.
        Assert.Equal([(1, 30.0, 40.0), (2, 7.0, 8.0)], cajas.Select(x => ((int)x.Id, x.X, x.Y)));
    }

    [MariaDbFact]
    public void Flujo_SeReemplazaYConservaSuUnidadSiNoSeDaOtra()
    {
        // The unit table must exist before GCUnidades.UNIDADNULA is read below.
        Assert.True(Globales.Unidades.Crear());
        ushort id = Servidor.Post<ushort>("CEntornoSQLNuevo", "es", [false]);
        Elemento caja = Caja(id);
        caja.FlujoDatasetFK = [new FlujoDataset { Id = 1, IdEntorno = id, IdElemento = 1, Nombre = "acero", IdDataset = 7, IduCantidad = 33 }];
        Servidor.Put("CDatasetAireGuardarElemento", "es", [caja]);
        // UNIDADNULA means no new unit is given, so the stored unit 33 stays while the dataset
        // changes from 7 to 8.
        FlujoDataset cambio = new() { Id = 1, IdEntorno = id, IdElemento = 1, Nombre = "acero", IdDataset = 8, IduCantidad = Globales.Unidades.GCUnidades.UNIDADNULA };

        // One list per flow kind; the elemental and Ecoinvent lists are empty.
        Servidor.Put("CDatasetAireReemplazar", "es", [new List<FlujoElemental>(), new List<FlujoEcoinvent>(), new List<FlujoDataset> { cambio }]);

        FlujoDataset f = Assert.Single(Cargar(id).FlujosDatasets);
        Assert.Equal((8u, (short)33), (f.IdDataset!.Value, f.IduCantidad));
    }

    [MariaDbFact]
    public void ElementoEcoinvent_SeGuardaSinCajasNuevas()
    {
        using (var db = new DBContextCifradoOnline())
        {
            // Process id 5 is written first, so the Ecoinvent flow below has an id row to refer
            // to.
            db.EcoinventIds.Add(new DataSetsBase.Base.EcoinventId { Id = 5 });
            db.SaveChanges();
        }
        ushort id = Servidor.Post<ushort>("CEntornoSQLNuevo", "es", [false]);
        Elemento eco = Caja(id);
        eco.FlujoEcoinventFK = [new FlujoEcoinvent { Id = 1, IdEntorno = id, IdElemento = 1, Nombre = "acero", IdEcoinvent = 5 }];

        // Empty lists of new elements and positions, so only this element is saved.
        Servidor.Put("CDatasetAireGuardarElementoEcoinvent", "es", [eco, new List<Elemento>(), new Dictionary<ushort, Point>()]);

        Assert.Equal(5ul, Assert.Single(Cargar(id).FlujosEcoinvent).IdEcoinvent);
    }

    [MariaDbFact]
    public void Dataset_SeBorraConLaCategoriaQueNadieMasUsa()
    {
        Dataset acero = Servidor.Post<Dataset>("CFuentesCrear1", "es", [(byte)TipoSeccion.MateriaPrima, (byte)TipoFuente.HuellaCarbono, "Acero"]);
        Dataset cobre = Servidor.Post<Dataset>("CFuentesCrear1", "es", [(byte)TipoSeccion.MateriaPrima, (byte)TipoFuente.HuellaCarbono, "Cobre"]);
        using (var db = new DBContextCifradoOnline())
        {
            // Category 1 is linked to both datasets, category 2 only to acero.
            db.DatasetsCategorias.AddRange(new Categoria { Id = 1, Nombre = "Metales" }, new Categoria { Id = 2, Nombre = "Aceros" });
            db.DatasetsDSsCategorias.AddRange(
                new DatasetCategoria { IdDataset = acero.Id, IdCategoria = 1 }, new DatasetCategoria { IdDataset = cobre.Id, IdCategoria = 1 },
                new DatasetCategoria { IdDataset = acero.Id, IdCategoria = 2 });
            db.SaveChanges();
        }

        // After acero is deleted, only cobre remains and only Metales: Aceros, used by no other
        // dataset, goes, while Metales stays for cobre.
        Servidor.Put("CFuentesBorrar", "es", [new List<uint> { acero.Id }]);

        DatasetsUsuario cache = Servidor.Get<DatasetsUsuario>("CFuentesIniciarCache", "es");
        Assert.Equal([cobre.Id], cache.Datasets.Select(x => x.Key));
        Assert.Equal("Metales", Assert.Single(cache.Categorias).Value.Nombre);
    }

    [MariaDbFact]
    public void Categoria_RenombradaConSuMismoNombreSeConserva()
    {
        Dataset acero = Servidor.Post<Dataset>("CFuentesCrear1", "es", [(byte)TipoSeccion.MateriaPrima, (byte)TipoFuente.HuellaCarbono, "Acero"]);
        using (var db = new DBContextCifradoOnline())
        {
            db.DatasetsCategorias.Add(new Categoria { Id = 1, Nombre = "Metales" });
            db.DatasetsDSsCategorias.Add(new DatasetCategoria { IdDataset = acero.Id, IdCategoria = 1 });
            db.SaveChanges();
        }

        // A rename to the same name keeps category 1 and acero's link to it.
        Servidor.Put("CFuentesRenombrarCategoria", "es", ["Metales", "Metales"]);

        DatasetsUsuario cache = Servidor.Get<DatasetsUsuario>("CFuentesIniciarCache", "es");
        Assert.Equal("Metales", Assert.Single(cache.Categorias).Value.Nombre);
        Assert.Equal(1, Assert.Single(cache.Datasets[acero.Id].DatasetCategorias_FK).IdCategoria);
    }

    /// <summary>
    /// The shape of the server's SQLCargar answer, as the client reads it.
    /// </summary>
    public class DtoCargado
    {
        public DatasetACV ACV { get; set; }
        /// <summary>
        /// The flow lists come beside ACV in the answer, so the tests read flows without going
        /// through the elements.
        /// </summary>
        public List<FlujoElemental> FlujosElementales { get; set; }
        public List<FlujoEcoinvent> FlujosEcoinvent { get; set; }
        public List<FlujoDataset> FlujosDatasets { get; set; }
    }
}
