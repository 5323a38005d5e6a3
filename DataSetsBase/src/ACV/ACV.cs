/*
 * Declares an abstract EF Core context that extends Fuentes.TablasDBContext with the DbSets of the
 * ACV tables, plus two entity mappings that use composite keys starting with IdEntorno.
 * UnidadUsuario rows hang off an Entorno and are deleted with it. Vehiculo rows share their whole
 * key with a FlujoDataset row and may point to two Calculo rows. Model building sets up the
 * foreign keys of FlujoElemental and FlujoEcoinventAgregado through their static CrearModeloFK
 * methods, then hands over to the base context.
 */
using DataSetsBase.Ecoinvent;

// ReSharper disable InheritdocConsiderUsage
namespace DataSetsBase.ACV;

public abstract class TablasDBContext : Fuentes.TablasDBContext {
    /// <summary>
    /// The null! initialisers only silence nullable warnings, because EF Core assigns these DbSet
    /// properties when the context is built.
    /// </summary>
    public DbSet<Entorno> Entornos { get; set; } = null!;
    public DbSet<Etiqueta> EntornoEtiquetas { get; set; } = null!;
    public DbSet<Entorno2Etiqueta> Entornos2Etiquetas { get; set; } = null!;
    public DbSet<EntornoDocumentoAdjunto> EntornoDocumentosAdjuntos { get; set; } = null!;
    public DbSet<UnidadUsuario> UnidadesUsuario { get; set; } = null!;
    public DbSet<EquivalenciaUnidad> EquivalenciasUnidades { get; set; } = null!;
    public DbSet<Dibujo> Dibujos { get; set; } = null!;
    public DbSet<Etapa> Etapas { get; set; } = null!;
    public DbSet<Calculo> Calculos { get; set; } = null!;
    public DbSet<Normalizacion> Normalizaciones { get; set; } = null!;
    public DbSet<Ponderacion> Ponderaciones { get; set; } = null!;
    public DbSet<Elemento> Elementos { get; set; } = null!;
    public DbSet<DocumentoAdjunto> DocumentosAdjuntos { get; set; } = null!;
    public DbSet<Relacion> Relaciones { get; set; } = null!;
    public DbSet<Coproducto> Coproductos { get; set; } = null!;
    public DbSet<Subentorno> Subentornos { get; set; } = null!;
    public DbSet<FlujoDataset> FlujosDatasets { get; set; } = null!;
    public DbSet<Almacen> ACVAlmacenes { get; set; } = null!;
    public DbSet<Combustible> ACVCombustibles { get; set; } = null!;
    public DbSet<Energia> ACVEnergias { get; set; } = null!;
    public DbSet<Vehiculo> ACVVehiculos { get; set; } = null!;
    public DbSet<FlujoElemental> FlujosElementales { get; set; } = null!;
    public DbSet<FlujoEcoinvent> FlujosEcoinvent { get; set; } = null!;
    public DbSet<FlujoEcoinventAgregado> FlujosEcoinventAgregados { get; set; } = null!;

    /// <inheritdoc />
    protected override void OnModelCreating(ModelBuilder modelBuilder) {
        // The foreign keys for these two entity types are configured by their own static methods
        // rather than by attributes, and the base configuration runs after both.
        FlujoElemental.CrearModeloFK( modelBuilder );

        FlujoEcoinventAgregado.CrearModeloFK( modelBuilder );

        base.OnModelCreating( modelBuilder );
    }
}

/// <summary>
/// The key is (IdEntorno, Id), so the same Id can repeat across environments.
/// </summary>
[Table("ACV_UNIDADESUSARIO")]
[PrimaryKey(nameof(IdEntorno), nameof(Id))]
public class UnidadUsuario : IActualizarItem {
    [Required]
    [Column("id_entorno")]
    public ushort IdEntorno { get; set; }

    /// <summary>
    /// The database does not generate Id, so callers must assign it. As a byte it allows at most
    /// 256 units (0 to 255) in each environment.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Required]
    [Column("id")]
    public byte Id { get; set; }

    [Required]
    [Column("nombre")]
    [StringLength(255)]
    public string Nombre { get; set; } = null!;

    [Column("descripcion")]
    [StringLength(255)]
    public string? Descripcion { get; set; }

    /// <summary>
    /// Deleting the owning Entorno cascades to its user units.
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno))]
    [DeleteBehavior(DeleteBehavior.Cascade)]
    [InverseProperty("UnidadUsuarioFK")]
    public virtual Entorno EntornoNav { get; set; } = null!;
    
    public event PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// The auto-property setters raise no notifications. Calling this tells bound listeners to
    /// re-read Nombre and Descripcion, and only those two, after they have changed.
    /// </summary>
    public void ActualizarItem() {
        this.PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( nameof(Nombre) ) );
        this.PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( nameof(Descripcion) ) );
    }

}

/// <summary>
/// The key (IdEntorno, IdElemento, Id) is also the foreign key to FlujoDataset, so each vehicle
/// extends exactly one FlujoDataset row. The named index speeds up lookups by IdtViajes within an
/// environment.
/// </summary>
[Table("ACV_VEHICULOS")]
[PrimaryKey(nameof(IdEntorno), nameof(IdElemento), nameof(Id))]
[Index(nameof(IdEntorno), nameof(IdtViajes), Name = "IX_ACV_VEHICULOS_id_entorno_idt_viajes")]
public class Vehiculo {
    [Required]
    [Column("id_entorno")]
    public ushort IdEntorno { get; set; }

    [Required]
    [Column("id_elementos")]
    public ushort IdElemento { get; set; }

    [Required]
    [Column("id")]
    public ushort Id { get; set; }

    [Column("cantidad_combustible")]
    public double? CantidadCombustible { get; set; }

    /// <summary>
    /// Together with IdEntorno, this forms the optional foreign key to the Calculo in
    /// CalculoCantidadCombustibleNav.
    /// </summary>
    [Column("idt_cantidad_combustible")]
    public ushort? IdtCantidadCombustible { get; set; }

    [Column("idu_combustible")]
    public short? IduCombustible { get; set; }

    [Column("por_pasajero")]
    public bool? PorPasajero { get; set; }

    /// <summary>
    /// Viajes is always stored, while its Calculo link IdtViajes may be null.
    /// </summary>
    [Required]
    [Column("viajes")]
    public double Viajes { get; set; }

    [Column("idt_viajes")]
    public ushort? IdtViajes { get; set; }

    /// <summary>
    /// This reuses all three key columns, so deleting the FlujoDataset row also deletes this
    /// vehicle.
    /// </summary>
    [JsonIgnore]
    [ForeignKey("IdEntorno,IdElemento,Id")]
    [DeleteBehavior(DeleteBehavior.Cascade)]
    [InverseProperty("VehiculoFK")]
    public virtual FlujoDataset FlujoDatasetNav { get; set; } = null!;

    /// <summary>
    /// With Restrict, a Calculo that is still referenced here cannot be deleted until the link is
    /// cleared.
    /// </summary>
    [JsonIgnore]
    [ForeignKey("IdEntorno,IdtCantidadCombustible")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    [InverseProperty("VehiculoIdtCantidadCombustibleFK")]
    public virtual Calculo? CalculoCantidadCombustibleNav { get; set; }

    [JsonIgnore]
    [ForeignKey("IdEntorno,IdtViajes")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    [InverseProperty("VehiculoIdtViajesFK")]
    public virtual Calculo? CalculoViajesNav { get; set; }
}
