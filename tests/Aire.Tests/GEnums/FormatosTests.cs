/*
 * Tests for the formatting helpers: numbers written for display and for SQL text, accent- and
 * case-insensitive string comparisons, replacing a parameter inside an expression, and reading the
 * ecoinvent version from an id. Tests whose output depends on the current culture set it first.
 */
using System.Globalization;
using System.Linq.Expressions;
using GEnums;
using GFormatos;
using Globales;

namespace Aire.Tests.GEnumsTests;

public class FormatosTests
{
    [Fact]
    public void FDoubleParse_UsaNotacionCientificaFueraDelRango()
    {
        // Invariant culture fixes ',' as the thousands separator and '.' as the decimal point.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Assert.Equal("12.5", FDouble.Parse(12.5, 2));
        Assert.Equal("1,234.5678", FDouble.Parse(1234.5678, 4));
        // The same value that fits with four decimals comes out in scientific form with two.
        Assert.Equal("1.23E+03", FDouble.Parse(1234.5678, 2));
        Assert.Equal("1.23E-03", FDouble.Parse(0.00123, 2));
        Assert.Equal("0", FDouble.Parse(0, 2));
    }

    [Fact]
    public void FDoubleParseN_AjustaLosDecimalesAlTamaño()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Assert.Equal("12.30", FDouble.ParseN(12.3));
        Assert.Equal("1.23456", FDouble.ParseN(1.23456));
        Assert.Equal("1.50", FDouble.ParseN(1.5, 2));
        Assert.Equal("1.00E+09", FDouble.ParseN(1e9, 2));
    }

    [Fact]
    public void FSql_EscapaTextoYFormateaSinSeparadores()
    {
        // The text is trimmed, its single quote doubled and its backslash turned into '/'.
        Assert.Equal("O''Brien/x", FSql.ParseTexto("  O'Brien\\x "));
        Assert.Throws<ArgumentNullException>(() => FSql.ParseTexto(null!));
        // FSql formats N1 without thousands separators; GetFormat returns null for any other
        // format type.
        Assert.Equal("1234567.5", string.Format(new FSql(), "{0:N1}", 1234567.5));
        Assert.Null(new FSql().GetFormat(typeof(DateTimeFormatInfo)));
    }

    [Fact]
    public void StringExtensions_IgnoranMayusculasYAcentos()
    {
        // es-ES culture is set because the comparisons run under the current culture.
        CultureInfo.CurrentCulture = new CultureInfo("es-ES");
        Assert.True("Álamo negro".EmpiezaCon("ala"));
        Assert.False("negro álamo".EmpiezaCon("ala"));
        Assert.True("negro álamo".Contiene("ALAMO"));
        Assert.True("Camión".EsIgual("camion"));
        Assert.False("Camión".EsIgual("camiones"));
    }

    [Fact]
    public void PrepararExpression_CambiaSoloElParametroIndicado()
    {
        Expression<Func<int, bool>> original = x => x > 3;
        var nuevo = Expression.Parameter(typeof(int), "y");
        // The visitor swaps x for y in the body, so the lambda compiled over y still tests value >
        // 3.
        var cuerpo = new PrepararExpression(original.Parameters[0], nuevo).Visit(original.Body);
        var f = Expression.Lambda<Func<int, bool>>(cuerpo, nuevo).Compile();
        Assert.True(f(4));
        Assert.False(f(3));
    }

    [Fact]
    public void VersionEcoinvent_LeeLaVersionDelId()
    {
        // 12345 fits in the low 32 bits, where the version bits are zero, and reads as _30800, as
        // does 1 further down.
        Assert.Equal(VersionEcoinvent._30800, VersionEcoinvent.GetVersion(12345));
        // The version sits in the upper 32 bits; the 77 in the low bits does not change it.
        ulong id39 = ((ulong)VersionEcoinvent._30901 << 32) | 77;
        Assert.Equal(VersionEcoinvent._30901, VersionEcoinvent.GetVersion(id39));
        Assert.Equal("3.9.1", VersionEcoinvent.GetTxtVersion(id39));
        Assert.Equal("3.10.1", VersionEcoinvent.GetTxtVersion((ulong)VersionEcoinvent._30a00 << 32));
        Assert.Equal("3.8.0", VersionEcoinvent.GetTxtVersion(1));
        Assert.Equal(5, VersionEcoinvent.GetLista().Length);
    }
}
