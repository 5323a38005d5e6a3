/*
 * Checks every IImpacto type in DataSetsBase.Fuentes_Comunes by reflection. For each impact, Set
 * must write at most one decimal? column, and Get must read that value back.
 */
using DataSetsBase;
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Fuentes_Comunes;
using GEnums;

namespace Aire.Tests.DataSetsBaseTests;

public class ImpactosTests
{
    public static TheoryData<Type> Tablas() => new(typeof(DatasetsUsuario).Assembly.GetTypes()
        .Where(t => !t.IsAbstract && typeof(IImpacto).IsAssignableFrom(t) && t.Namespace == "DataSetsBase.Fuentes_Comunes"));

    /// <summary>
    /// Every impact a method table stores through Set reads back through Get from the same column.
    /// </summary>
    [Theory]
    [MemberData(nameof(Tablas))]
    public void SetYGet_UsanLaMismaColumna(Type tabla)
    {
        var columnas = tabla.GetProperties().Where(p => p.PropertyType == typeof(decimal?)).ToList();
        foreach (TipoImpacto impacto in Enum.GetValues<TipoImpacto>())
        {
            // A fresh row is made for each impact, so only the column just written holds 7. An
            // impact that writes no column skips the Get check.
            var fila = (IImpacto)Activator.CreateInstance(tabla)!;
            fila.Set(impacto, 7m);
            var escritas = columnas.Where(p => (decimal?)p.GetValue(fila) == 7m).ToList();
            Assert.True(escritas.Count <= 1, $"{tabla.Name}.{impacto}");
            if (escritas.Count == 1)
                Assert.Equal(7m, fila.Get(impacto));
        }
    }
}
