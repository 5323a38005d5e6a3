using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DataSetsBase.Comunes;
using DataSetsBase.Base;

namespace DataSetsBase.Fuentes_Comunes
{
	/// <summary>
	/// The index on id_combustible_sf is always declared; the index on id_combustible is added only
	/// in the non-SytaLia model.
	/// </summary>
	[Table("VEHICULOS")]
	[Index(nameof(IdCombustibleSF), Name = "IX_VEHICULOS_id_combustible_sf")]
	[PrimaryKey(nameof(Id))]
	public class DatasetVehiculo: IId, IModeloForeignKey
	{
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		[Column("id")]
		public uint Id { get; set; }

		[Column("consumo")]
		public double? Consumo { get; set; }

		[Column("idu_consumo")]
		public short? IduConsumo { get; set; }

		[Column("id_combustible")]
		public uint? IdCombustible { get; set; }

		[Column("id_combustible_sf")]
		public uint? IdCombustibleSF { get; set; }

		[Required]
		[Column("por_pasajero")]
		public bool PorPasajero { get; set; }

		[Required]
		[Column("aereo")]
		public bool Aereo { get; set; }

		/// <summary>
		/// The model changes with bdSytalia. Outside SytaLia, IdCombustible points to TDataset and
		/// IdCombustibleSF points to SytaLiaId. Inside SytaLia, IdCombustible is dropped from the
		/// model and IdCombustibleSF points to TDataset.
		/// </summary>
		public static void CrearModeloFK<TDataset>(ModelBuilder modelBuilder, bool bdSytalia)
			where TDataset : class
		{
			if (!bdSytalia)
			{
				modelBuilder.Entity<DatasetVehiculo>()
					.HasIndex(x => x.IdCombustible)
					.HasDatabaseName("IX_VEHICULOS_id_combustible");
				// Restrict blocks deleting a fuel dataset while any vehicle still refers to it.
				modelBuilder.Entity<DatasetVehiculo>()
					.HasOne<TDataset>()
					.WithMany()
					.HasForeignKey(x => x.IdCombustible)
					.OnDelete(DeleteBehavior.Restrict);
				modelBuilder.Entity<DatasetVehiculo>()
					.HasOne<SytaLiaId>()
					.WithMany()
					.HasForeignKey(x => x.IdCombustibleSF)
					.OnDelete(DeleteBehavior.Restrict);
			}
			else
			{
				// The property is ignored, so no column or index for it exists in the SytaLia
				// model.
				modelBuilder.Entity<DatasetVehiculo>()
					.Ignore(x => x.IdCombustible);
				modelBuilder.Entity<DatasetVehiculo>()
					.HasOne<TDataset>()
					.WithMany()
					.HasForeignKey(x => x.IdCombustibleSF)
					.OnDelete(DeleteBehavior.Restrict);
			}

			// The vehicle row shares its Id with its dataset and is deleted with it. The cast
			// requires TDataset to be a FuenteBase at runtime.
			modelBuilder.Entity<DatasetVehiculo>()
				.HasOne<TDataset>()
				.WithOne(x => ((FuenteBase)(object)x).Vehiculo_FK)
				.HasForeignKey<DatasetVehiculo>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);
		}

		/// <summary>
		/// Marked as an error so callers must supply the dataset type; calling it anyway throws.
		/// </summary>
		[Obsolete("Usar la forma con tipo generic", true)]
		public static void CrearModeloFK(ModelBuilder modelBuilder)
		{
			throw new NotImplementedException();
		}
	}
}
