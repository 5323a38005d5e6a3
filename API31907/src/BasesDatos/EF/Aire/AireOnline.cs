/*
 * Maps one ALERTAS table, keyed by date, onto a MySQL Entity Framework context. The context reads
 * its connection settings from static properties, so they must be set before any instance is
 * configured.
 */
using Microsoft.EntityFrameworkCore;
using MySqlConnector;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace API_3_19_0_7.BasesDatos.EF.Aire;

public class DBContextCifradoOnline : CTablasOnlineContext
{
    public static string Host { get; set; }
    public static string Bd { get; set; }
    public static string Usuario { get; set; }
    public static string Contraseña { get; set; }
    public static ushort Puerto { get; set; }

    /// <summary>
    /// The connection string is rebuilt from the current static values each time a context is
    /// configured. The server version is fixed, not detected from the server.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        var strConn = new MySqlConnectionStringBuilder
        {
            Server = Host,
            Port = Puerto,
            UserID = Usuario,
            Password = Contraseña,
            Database = Bd
        }.ConnectionString;
        optionsBuilder
            .EnableThreadSafetyChecks(false)
            .UseMySql(strConn, new MySqlServerVersion("8.0.33"));
    }
}

#region Tablas
[Table("ALERTAS")]
[PrimaryKey(nameof(Fecha))]
public class T_ComprobarAlertas
{
    /// <summary>
    /// The key is supplied by the code, not generated by the database, so two alerts with the same
    /// timestamp share a key.
    /// </summary>
    [Required]
    [Column("fecha")]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public DateTime Fecha { get; set; }

    [Required]
    [Column("mensaje")]
    [StringLength(250)]
    public string Mensaje { get; set; } = null!;
}
#endregion

#region Contextos

public class CTablasOnlineContext : DataSetsBase.Base.TablasDBContext
{
    public DbSet<T_ComprobarAlertas> Alertas { get; set; }
}

#endregion
