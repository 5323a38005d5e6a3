using Aire.Tests.PasarelaBD;
using BDExternas;
using GEnums;
using Microsoft.Data.Sqlite;

namespace Aire.Tests.BDExternasTests;

[Collection(nameof(BaseDatosLocal))]
public class RegenerarComposicionTests : BaseDatosLocalTest
{
    [Fact]
    public void Procesar_RehaceLaComposicionDeLosConjuntosSinCompuestos()
    {
        // The bundled ELCD file is not made here, so the start of the sources stops at it (where
        // its message box cannot load off Windows); the user sets are then preloaded as the start does.
        try { Assert.False(Globales.Fuentes.Crear(null!, false, false)); } catch (FileNotFoundException) { }
        var dsu = Globales.Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco();
        try
        {
            Assert.True(global::PasarelaBD.CFuentes.IniciarCache(ref dsu));
            Assert.True(Globales.Unidades.Crear());
            Assert.True(global::PasarelaBD.CFuentes.Datasets.Crear1(TipoSeccion.MateriaPrima, TipoFuente.HuellaCarbono, "A", out var a));
            Assert.True(global::PasarelaBD.CFuentes.Datasets.Crear1(TipoSeccion.MateriaPrima, TipoFuente.HuellaCarbono, "B", out var b));
            // A: 500 g of flow 10, 1 unit of B and a quarter of itself; B: 2 kg of flow 10.
            Sql("INSERT INTO FLUJOELEMENTAL_ID (id) VALUES (10)");
            Sql("INSERT INTO DATASETS_UPR (id, id_dataset_padre, tipo, id_compuesto, id_dataset, cantidad, idu_cantidad, calidad) VALUES " +
                $"(1, {a.Id}, {(int)TipoFlujo.Elemental}, 10, NULL, 500, 31, 0), " +
                $"(2, {a.Id}, {(int)TipoFlujo.DatasetUsuario}, NULL, {b.Id}, 1, 33, 0), " +
                $"(3, {a.Id}, {(int)TipoFlujo.DatasetUsuario}, NULL, {a.Id}, 0.25, 33, 0), " +
                $"(4, {b.Id}, {(int)TipoFlujo.Elemental}, 10, NULL, 2, 33, 0)");
            Assert.True(global::PasarelaBD.CFuentes.Flujos.IniciarCache());

            Assert.Equal(0, new CRegenarComposicion().Procesar(new Progress<int>()));

            using var con = new SqliteConnection($"Data Source={AireDb}");
            con.Open();
            using var cmd = con.CreateCommand();
            cmd.CommandText = "SELECT id_dataset, id_compuesto, cantidad, idu_cantidad FROM DATASETS_COMPUESTO ORDER BY id_dataset";
            using var r = cmd.ExecuteReader();
            Assert.True(r.Read());
            Assert.Equal((a.Id, 10L, 33L), ((uint)r.GetInt64(0), r.GetInt64(1), r.GetInt64(3)));
            // (0.5 kg + 2 kg) / (1 - 0.25): B is rebuilt first, since A takes its compounds.
            Assert.Equal(2.5 / 0.75, r.GetDouble(2), 9);
            Assert.True(r.Read());
            Assert.Equal((b.Id, 10L, 2.0, 33L), ((uint)r.GetInt64(0), r.GetInt64(1), r.GetDouble(2), r.GetInt64(3)));
            Assert.False(r.Read());
        }
        finally
        {
            Globales.Unidades.Cerrar();
            Globales.Fuentes.Cerrar();
        }
    }
}
