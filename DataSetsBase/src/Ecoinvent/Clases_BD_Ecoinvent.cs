using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using GEnums;
using DataSetsBase.Fuentes_Comunes;
using DataSetsBase.Comunes;
using DataSetsBase.Comunes.Metodos;

#region COINVENT
namespace DataSetsBase.Ecoinvent
{
	/// <summary>
	/// One row per dataset. Id is both the primary key and the foreign key to EcoinventId, so the
	/// row takes its dataset's id. The database does not generate it, so it must be set before
	/// insert.
	/// </summary>
	[Table("ECOINVENT_IPCC_OECC")]
	[PrimaryKey(nameof(Id))]
	public class IPCCoecc : IIPCC_OECC, IClimaDirectasIndirectas
	{
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public ulong Id { get; set; }

		[Column("clima_directas")]
		public decimal? ClimaDirectas { get; set; }

		[Column("clima_indirectas")]
		public decimal? ClimaIndirectas { get; set; }

		/// <summary>
		/// The name in InverseProperty must match the navigation on EcoinventId. If that property
		/// is renamed, this string and the matching strings in the other tables here must change
		/// with it.
		/// </summary>
		[ForeignKey(nameof(Id))]
		[InverseProperty("IPCCoecc_FK")]
		public virtual EcoinventId? EcoinventIdNav { get; set; }

		/// <summary>
		/// Only the two climate columns are handled here. Every other impact type falls through to
		/// the base implementation. Keep this mapping identical to Get.
		/// </summary>
		public override void Set(TipoImpacto impacto, decimal? d)
		{
			switch (impacto)
			{
				case TipoImpacto.clima_directas: ClimaDirectas = d; break;
				case TipoImpacto.clima_indirectas: ClimaIndirectas = d; break;
				default: base.Set(impacto, d); break;
			}
		}

		/// <summary>
		/// This must map the same impact types to the same columns as Set. Otherwise a value
		/// written through Set would be read back from a different column.
		/// </summary>
		public override decimal? Get(TipoImpacto impacto)
		{
			return impacto switch
			{
				TipoImpacto.clima_directas => ClimaDirectas,
				TipoImpacto.clima_indirectas => ClimaIndirectas,
				_ => base.Get(impacto),
			};
		}
	}

	/// <summary>
	/// Like the other method tables in this file, this class declares only the shared key and the
	/// link to its dataset. Any further columns come from the base type.
	/// </summary>
	[Table("ECOINVENT_RECIPE")]
	[PrimaryKey(nameof(Id))]
	public class ReCiPe : IReCiPe
	{
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public ulong Id { get; set; }

		[ForeignKey(nameof(Id))]
		[InverseProperty("ReCiPe_FK")]
		public virtual EcoinventId? EcoinventIdNav { get; set; }
	}

	[Table("ECOINVENT_RECIPE_EP")]
	[PrimaryKey(nameof(Id))]
	public class ReCiPe_ep : IReCiPe_ep
	{
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public ulong Id { get; set; }

		[ForeignKey(nameof(Id))]
		[InverseProperty("ReCiPe_ep_FK")]
		public virtual EcoinventId? EcoinventIdNav { get; set; }
	}

	[Table("ECOINVENT_RECIPE_EP_EA")]
	[PrimaryKey(nameof(Id))]
	public class ReCiPe_ep_ea : IReCiPe_ep_ea
	{
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public ulong Id { get; set; }

		[ForeignKey(nameof(Id))]
		[InverseProperty("ReCiPe_ep_ea_FK")]
		public virtual EcoinventId? EcoinventIdNav { get; set; }
	}

	[Table("ECOINVENT_RECIPE_EP_EM")]
	[PrimaryKey(nameof(Id))]
	public class ReCiPe_ep_em : IReCiPe_ep_em
	{
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public ulong Id { get; set; }

		[ForeignKey(nameof(Id))]
		[InverseProperty("ReCiPe_ep_em_FK")]
		public virtual EcoinventId? EcoinventIdNav { get; set; }
	}

	[Table("ECOINVENT_RECIPE_EP_ET")]
	[PrimaryKey(nameof(Id))]
	public class ReCiPe_ep_et : IReCiPe_ep_et
	{
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public ulong Id { get; set; }

		[ForeignKey(nameof(Id))]
		[InverseProperty("ReCiPe_ep_et_FK")]
		public virtual EcoinventId? EcoinventIdNav { get; set; }
	}

	[Table("ECOINVENT_RECIPE_EP_R")]
	[PrimaryKey(nameof(Id))]
	public class ReCiPe_ep_r : IReCiPe_ep_r
	{
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public ulong Id { get; set; }

		[ForeignKey(nameof(Id))]
		[InverseProperty("ReCiPe_ep_r_FK")]
		public virtual EcoinventId? EcoinventIdNav { get; set; }
	}

	[Table("ECOINVENT_RECIPE_EP_S")]
	[PrimaryKey(nameof(Id))]
	public class ReCiPe_ep_s : IReCiPe_ep_s
	{
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public ulong Id { get; set; }

		[ForeignKey(nameof(Id))]
		[InverseProperty("ReCiPe_ep_s_FK")]
		public virtual EcoinventId? EcoinventIdNav { get; set; }
	}

	/// <summary>
	/// The class is abstract, so a derived context has to supply the provider and connection. The
	/// null! initialisers only silence nullable warnings, because DbContext assigns these sets when
	/// it is constructed.
	/// </summary>
	public abstract class TablasDBContext : DbContext
	{
		public DbSet<EcoinventId> EcoinventIds { get; set; } = null!;
		public DbSet<Compuesto> Compuesto { get; set; } = null!;
		public DbSet<UPR> UPR { get; set; } = null!;
		public DbSet<Agua> Agua { get; set; } = null!;
		public DbSet<CML> CML { get; set; } = null!;
		public DbSet<Coste> Coste { get; set; } = null!;
		public DbSet<EF31> EF31 { get; set; } = null!;
		public DbSet<EF31_EN15804> EF31_EN15804 { get; set; } = null!;
		public DbSet<EPD_EN15804eco> EPD_EN15804eco { get; set; } = null!;
		public DbSet<ILCD> ILCD { get; set; } = null!;
		public DbSet<ILCD_EN15804> ILCD_EN15804 { get; set; } = null!;
		public DbSet<IPCC2001> IPCC2001 { get; set; } = null!;
		public DbSet<IPCC2007> IPCC2007 { get; set; } = null!;
		public DbSet<IPCC2013> IPCC2013 { get; set; } = null!;
		public DbSet<IPCC2013cf> IPCC2013cf { get; set; } = null!;
		public DbSet<IPCC2021> IPCC2021 { get; set; } = null!;
		public DbSet<IPCCoecc> IPCCoecc { get; set; } = null!;
		public DbSet<IPCCeco> IPCCeco { get; set; } = null!;
		public DbSet<ReCiPe> ReCiPe { get; set; } = null!;
		public DbSet<ReCiPe_ep> ReCiPe_ep { get; set; } = null!;
		public DbSet<ReCiPe_ep_ea> ReCiPe_ep_ea { get; set; } = null!;
		public DbSet<ReCiPe_ep_em> ReCiPe_ep_em { get; set; } = null!;
		public DbSet<ReCiPe_ep_et> ReCiPe_ep_et { get; set; } = null!;
		public DbSet<ReCiPe_ep_r> ReCiPe_ep_r { get; set; } = null!;
		public DbSet<ReCiPe_ep_s> ReCiPe_ep_s { get; set; } = null!;
		public DbSet<TRACI> TRACI { get; set; } = null!;
	}

	/// <summary>
	/// This context holds the dataset, category and location tables, kept apart from the per-method
	/// result tables above.
	/// </summary>
	public abstract class TablasDBContextC : DbContext
	{
		public DbSet<Ecoinvent> Ecoinvent { get; set; } = null!;
		public DbSet<Categoria> Categoria { get; set; } = null!;
		public DbSet<Ubicacion> Ubicacion { get; set; } = null!;
	}

	[Table("ECOINVENT_TRACI")]
	[PrimaryKey(nameof(Id))]
	public class TRACI : ITRACI
	{
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public ulong Id { get; set; }

		[ForeignKey(nameof(Id))]
		[InverseProperty("TRACI_FK")]
		public virtual EcoinventId? EcoinventIdNav { get; set; }
	}

	[Table("ECOINVENT_UBICACION")]
	[PrimaryKey(nameof(Id))]
	public class Ubicacion
	{
		/// <summary>
		/// The caller assigns this id, not the database. As a ushort it cannot go above 65535.
		/// </summary>
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public ushort Id { get; set; }

		/// <summary>
		/// El nombre de la ubicación de donde se le extrae 
		/// </summary>
		[Column("nombre")]
		[Required]
		[MaxLength(70)]
		public string Nombre { get; set; } = null!;

		// Conjunto de registros de la clase Ecoinvent que referencian a este objeto
		[JsonIgnore]
		[InverseProperty("UbicacionNav")]
		public virtual ICollection<Ecoinvent> EcoinventFK { get; set; } = null!;
	}

	/// <summary>
	/// Un sumidero para el almacenamiento de conjuntos relacionados a un dataset padre donde se almacenara el conjunto de todos los 
	/// registros que pertenezcan a un determinado dataset, a partir de su id unica, un registro referente a un flujo de ese dataset,
	/// un compuesto quimico que participe en ese flujo, el tipo de flujo que es, el ecoinvent id del que proviene ese compuesto
	/// y a las cantidades que lo conforman.
	/// </summary>
	[Table("ECOINVENT_UPR")]
	[PrimaryKey(nameof(Id))]
	public class UPR
	{
		/// <summary>
		/// Unique and Primary Record. Se usa para identificar esta propia tupla de forma unica.
		/// </summary>
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Required]
		public ulong Id { get; set; }

		/// <summary>
		/// Id referente al Ecoinvent de la que forma parte
		/// </summary>
		[Column("id_dataset")]
		[Required]
		public ulong IdDataset { get; set; }

		/// <summary>
		/// Tipo de flujo, ya sea un coste, materia de inventario, flujo de salida o co-producto
		/// </summary>
		[Column("id_tipo")]
		[Required]
		public TipoFlujo Tipo { get; set; }

		/// <summary>
		/// El compuesto quimico, en caso de que existiera
		/// </summary>
		[Column("id_compuesto")]
		public uint? IdCompuesto { get; set; }

		/// <summary>
		/// Conexion con ecoinvent, vinculado a esta materia de inventario
		/// </summary>
		[Column("id_ecoinvent")]
		public ulong? IdFlujo { get; set; }

		/// <summary>
		/// EF never loads or saves this property. Assigning it does not change IdFlujo, and IdFlujo
		/// does not fill it.
		/// </summary>
		[NotMapped]
		public EcoinventId? NavFlujo { get; set; }

		[Column("cantidad")]
		[Required]
		public decimal Cantidad { get; set; }

		[Column("idu_cantidad")]
		[Required]
		public short IdU_Cantidad { get; set; }

		[Column("idu_cantidad2")]
		public short? IdU_Cantidad2 { get; set; }

		[Column("calidad")]
		[Required]
		public ushort Calidad { get; set; }

		/// <summary>
		/// The only relationship mapped from this table runs through IdDataset. IdFlujo is a plain
		/// column here, with no mapped navigation.
		/// </summary>
		[ForeignKey(nameof(IdDataset))]
		[InverseProperty("UPR_FK")]
		public virtual EcoinventId? EcoinventIdNav { get; set; }

		/// <summary>
		/// Like NavFlujo, this is filled only by calling code and is never persisted.
		/// </summary>
		[NotMapped]
		public virtual EcoinventId? EcoinventIdFlujoNav { get; set; }
	}

}
#endregion
