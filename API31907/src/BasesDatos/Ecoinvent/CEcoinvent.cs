using System.Data.Common;
using System.Linq.Expressions;
using DataSetsBase.Ecoinvent;
using GEnums;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Serialize.Linq.Factories;
using Serialize.Linq.Serializers;

namespace API_3_19_0_7.BasesDatos.Ecoinvent;

/// <summary>
/// One Ecoinvent version as the server holds it: the plain and the encrypted file in its dbdata
/// folder, opened read-only and queried as the program queries its own copy.
/// </summary>
internal class CEcoinvent(uint version)
{
    private string Ruta(string nombre) => $".\\dbdata\\{nombre}{version:x6}.db";

    /// <summary>
    /// The server offers the version when it holds both files.
    /// </summary>
    public bool SetDominio() => File.Exists(Ruta("ecoinvent")) && File.Exists(Ruta("ecoinventc"));

    /// <summary>
    /// Id, source and name of every dataset; full records come later through Cargar.
    /// </summary>
    public async Task<object> Precargar()
    {
        using var c = new DBContextEcoinventC(Ruta("ecoinventc"));
        return await c.Ecoinvent.Select(x => new { x.Id, x.Fuente, x.Nombre }).ToListAsync();
    }

    public async Task<List<Categoria>> CargarCategorias()
    {
        using var c = new DBContextEcoinventC(Ruta("ecoinventc"));
        return await c.Categoria.ToListAsync();
    }

    public async Task<List<Ubicacion>> CargarUbicaciones()
    {
        using var c = new DBContextEcoinventC(Ruta("ecoinventc"));
        return await c.Ubicacion.ToListAsync();
    }

    public async Task<List<DataSetsBase.Ecoinvent.Ecoinvent>> Cargar(List<ulong> ids)
    {
        using var c = new DBContextEcoinventC(Ruta("ecoinventc"));
        return await c.Ecoinvent.Where(x => ids.Contains(x.Id)).Include(cat => cat.CategoriaNav).Include(ubi => ubi.UbicacionNav).ToListAsync();
    }

    /// <summary>
    /// The ids of the datasets that pass the client's filter, ordered as the client orders its own copy: by name
    /// with no order, otherwise by the order lambda (key type tipoOrden) after loading category and location.
    /// </summary>
    public List<ulong> Eco_FiltrarYOrdenar(string tipoOrden, string where, string? order, bool desc)
    {
        ExpressionSerializer serializer = new(new JsonSerializer(), new FactorySettings { UseRelaxedTypeNames = false });
        var fwhere = ((Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>>)serializer.DeserializeText(where)).Compile();
        using var c = new DBContextEcoinventC(Ruta("ecoinventc"));
        if (order == null)
        {
            return [.. c.Ecoinvent.Where(fwhere).OrderBy(x => x.Nombre).Select(x => x.Id)];
        }
        Type clave = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(tipoOrden)).First(t => t != null)!;
        var ordenar = typeof(Enumerable).GetMethods().Single(m => m.Name == (desc ? nameof(Enumerable.OrderByDescending) : nameof(Enumerable.OrderBy)) && m.GetParameters().Length == 2)
            .MakeGenericMethod(typeof(DataSetsBase.Ecoinvent.Ecoinvent), clave);
        var q = c.Ecoinvent.Include(cat => cat.CategoriaNav).Include(ubi => ubi.UbicacionNav).Where(fwhere);
        var ordenados = (IEnumerable<DataSetsBase.Ecoinvent.Ecoinvent>)ordenar.Invoke(null, [q, ((LambdaExpression)serializer.DeserializeText(order)).Compile()])!;
        return [.. ordenados.Select(x => x.Id)];
    }

    public async Task<bool> ComprobarEnUsoEN15804(List<ulong> ids)
    {
        using var c = new DBContextEcoinventC(Ruta("ecoinventc"));
        return await c.Ecoinvent.AnyAsync(x => x.Fuente == TipoModelo.EN15804 && ids.Contains(x.Id));
    }

    /// <summary>
    /// The row of the method's table for the dataset; both CML variants read the CML table, and
    /// an unlisted method gives null.
    /// </summary>
    public async Task<object?> CargarMetodo(ulong id, Metodos metodo)
    {
        using var c = new DBContextEcoinvent(Ruta("ecoinvent"));
        return metodo switch
        {
            Metodos.HuellaHídrica => await c.Agua.FirstAsync(x => x.Id == id),
            Metodos.Coste => await c.Coste.FirstAsync(x => x.Id == id),
            Metodos.ILCD => await c.ILCD.FirstAsync(x => x.Id == id),
            Metodos.ILCD_EN15804 => await c.ILCD_EN15804.FirstAsync(x => x.Id == id),
            Metodos.EF31 => await c.EF31.FirstAsync(x => x.Id == id),
            Metodos.EF31_EN15804 => await c.EF31_EN15804.FirstAsync(x => x.Id == id),
            Metodos.CML2001_base or Metodos.CML2001_nobase => await c.CML.FirstAsync(x => x.Id == id),
            Metodos.IPCC2001 => await c.IPCC2001.FirstAsync(x => x.Id == id),
            Metodos.IPCC2007 => await c.IPCC2007.FirstAsync(x => x.Id == id),
            Metodos.IPCC2013 => await c.IPCC2013.FirstAsync(x => x.Id == id),
            Metodos.IPCC2013_cf => await c.IPCC2013cf.FirstAsync(x => x.Id == id),
            Metodos.IPCC2021 => await c.IPCC2021.FirstAsync(x => x.Id == id),
            Metodos.IPCC_Ecoinvent => await c.IPCCeco.FirstAsync(x => x.Id == id),
            Metodos.IPCC_OECC => await c.IPCCoecc.FirstAsync(x => x.Id == id),
            Metodos.ReCiPe => await c.ReCiPe.FirstAsync(x => x.Id == id),
            Metodos.ReCiPe_Endpoint => await c.ReCiPe_ep.FirstAsync(x => x.Id == id),
            Metodos.ReCiPe_Endpoint_Ecosistema_Agua => await c.ReCiPe_ep_ea.FirstAsync(x => x.Id == id),
            Metodos.ReCiPe_Endpoint_Ecosistema_Mar => await c.ReCiPe_ep_em.FirstAsync(x => x.Id == id),
            Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre => await c.ReCiPe_ep_et.FirstAsync(x => x.Id == id),
            Metodos.ReCiPe_Endpoint_Recursos => await c.ReCiPe_ep_r.FirstAsync(x => x.Id == id),
            Metodos.ReCiPe_Endpoint_Salud => await c.ReCiPe_ep_s.FirstAsync(x => x.Id == id),
            Metodos.TRACI => await c.TRACI.FirstAsync(x => x.Id == id),
            Metodos.EPD_EN15804_Ecoinvent => await c.EPD_EN15804eco.FirstAsync(x => x.Id == id),
            _ => null,
        };
    }

    public async Task<List<Compuesto>> CargarCompuestos(ulong id)
    {
        using var c = new DBContextEcoinvent(Ruta("ecoinvent"));
        return await c.Compuesto.Where(x => x.IdDataset == id).ToListAsync();
    }

    public async Task<List<DataSetsBase.Ecoinvent.UPR>> CargarUPRs(ulong id)
    {
        using var c = new DBContextEcoinvent(Ruta("ecoinvent"));
        return await c.UPR.Where(x => x.IdDataset == id).ToListAsync();
    }
}

/// <summary>
/// The plain file of a version: factors, compositions and UPRs.
/// </summary>
internal class DBContextEcoinvent(string ruta) : TablasDBContext
{
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        optionsBuilder.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking)
            .UseSqlite(new SqliteConnectionStringBuilder { DataSource = ruta, Mode = SqliteOpenMode.ReadOnly, Pooling = false }.ToString());
    }
}

/// <summary>
/// The encrypted file of a version: datasets, categories and locations. The cipher settings run
/// before the key, and the key before any other statement.
/// </summary>
internal class DBContextEcoinventC(string ruta) : TablasDBContextC
{
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        optionsBuilder.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking)
            .AddInterceptors(new Clave())
            .UseSqlite(new SqliteConnectionStringBuilder { DataSource = ruta, Mode = SqliteOpenMode.ReadOnly, Pooling = false }.ToString());
    }

    private class Clave : DbConnectionInterceptor
    {
        public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData)
        {
            using var command = connection.CreateCommand();
            command.CommandText = "PRAGMA cipher = 'sqlcipher'; PRAGMA legacy=4; PRAGMA legacy_page_size=16384;";
            command.ExecuteNonQuery();
            command.CommandText = "PRAGMA key = '" + global::BasesDatos.CMotorBD.GetPassSQL()?.Replace("'", "''") + "';";
            command.ExecuteNonQuery();
        }

        public override async Task ConnectionOpenedAsync(DbConnection connection, ConnectionEndEventData eventData, CancellationToken cancellationToken = default)
        {
            ConnectionOpened(connection, eventData);
            await Task.CompletedTask;
        }
    }
}
