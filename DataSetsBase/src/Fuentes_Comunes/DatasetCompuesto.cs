using DataSetsBase.Comunes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.Fuentes_Comunes;

/// <summary>
/// <b>Descripción</b> ==> UPRs a las que pertenecen los flujos del DataSet
///   <br/><b>Table</b> ==> DataSet_datasets_compuesto<br/>
/// </summary>
[PrimaryKey(nameof(IdDataset), nameof(Id))]
[Index(nameof(IdCompuesto), Name = "IX_DATASETS_COMPUESTO_id_compuesto")]
[Table("DATASETS_COMPUESTO")]
public class DatasetCompuesto : IModeloForeignKey
{
	/// <summary>
	/// ID único del Flujo del DataSet. Clave primaria junto con el campo 'id_dataset'
	/// </summary>
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	[Column("id")]
	[Required]
	public uint Id { get; set; }

	/// <summary>
	/// ID físico del DataSet al que pertenece el flujo. Clave externa (id) de DataSet_dataset
	/// </summary>
	[Column("id_dataset")]
	[Required]
	public uint IdDataset { get; set; }

	/// <summary>
	/// ID físico del flujo. Clave externa a la tabla de flujos elementales
	/// </summary>
	[Column("id_compuesto")]
	[Required]
	public uint IdCompuesto { get; set; }

	/// <summary>
	/// Cantidad de flujo por unidad de referencia de DataSet
	/// </summary>
	[Column("cantidad")]
	[Required]
	public double Cantidad { get; set; }

	/// <summary>
	/// ID físico de la unidad de medida de la cantidad
	/// </summary>
	[Column("idu_cantidad")]
	[Required]
	public short IduCantidad { get; set; }

	/// <summary>
	/// Crea las claves externas de la clase
	/// </summary>
	public static void CrearModeloFK<TDataset>(ModelBuilder modelBuilder) where TDataset : class
	{
		// The composite key (IdDataset, Id) makes Id unique only within one dataset, so two
		// datasets may both have a flow with Id 1.
		modelBuilder.Entity<DatasetCompuesto>()	//fu --→ dataset
			.HasOne<TDataset>()
			.WithMany()
				.HasForeignKey(x => x.IdDataset)
				.IsRequired()
				.OnDelete(DeleteBehavior.Cascade);

		// Restrict: an elemental flow used by any dataset cannot be deleted while it is
		// referenced.
		modelBuilder.Entity<DatasetCompuesto>()	//fu --→ compuesto
			.HasOne<FlujoElementalId>()
			.WithMany()
				.HasForeignKey(x => x.IdCompuesto)
				.IsRequired()
				.OnDelete(DeleteBehavior.Restrict);
	}

	/// <summary>
	/// The error flag turns any call into a compile error, so callers must choose the dataset type
	/// through the generic method.
	/// </summary>
	[Obsolete("Usar el método genérico", true)]
	public static void CrearModeloFK(ModelBuilder modelBuilder)
	{
		throw new NotSupportedException("Usar el método genérico");
	}
}
