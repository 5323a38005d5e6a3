using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Base;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Principal;
using System.Threading.Channels;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    /// <summary>
    /// The index on the SF fuel column is declared by attribute and so always exists; the one on
    /// the plain fuel column is added only for non-SytaLia databases in CrearModeloFK.
    /// </summary>
    [Index(nameof(IdCombustibleSF), Name = "IX_VEHICULOS_id_combustible_sf")]
    [PrimaryKey(nameof(Id))]
    [Table("VEHICULOS")]
    public class DatasetVehiculo : IId, IModeloForeignKey
    {
        [Column("id")]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public uint Id { get; set; }

        [Column("consumo")]
        public double? Consumo { get; set; }

        [Column("idu_consumo")]
        public short? IduConsumo { get; set; }

        [Column("id_combustible")]
        public uint? IdCombustible { get; set; }

        [Column("id_combustible_sf")]
        public uint? IdCombustibleSF { get; set; }

        [Column("por_pasajero")]
        [Required]
        public bool PorPasajero { get; set; }

        [Column("aereo")]
        [Required]
        public bool Aereo { get; set; }

        /// <summary>
        /// Marked as an error so callers must name the dataset type through the generic method;
        /// calling it anyway throws.
        /// </summary>
        [Obsolete("Usar el método genérico", true)]
        public static void CrearModeloFK(ModelBuilder modelBuilder)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// bdSytalia decides which fuel column points at TDataset: false keeps both columns, with
        /// IdCombustible to TDataset and IdCombustibleSF to SytaLiaId; true drops IdCombustible
        /// from the model and links IdCombustibleSF to TDataset instead.
        /// </summary>
        public static void CrearModeloFK<TDataset>(ModelBuilder modelBuilder, bool bdSytalia) where TDataset : class
        {
            if (!bdSytalia)
            {
                modelBuilder.Entity<DatasetVehiculo>()
                    .HasIndex(x => x.IdCombustible).HasDatabaseName("IX_VEHICULOS_id_combustible");

                // Restrict: a fuel dataset still referenced by a vehicle cannot be deleted. A null
                // fuel id is allowed because the column is nullable.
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
                // Ignored, so this property is neither read nor written in SytaLia databases and
                // always keeps its default after loading.
                modelBuilder.Entity<DatasetVehiculo>()
                    .Ignore(x => x.IdCombustible);

                modelBuilder.Entity<DatasetVehiculo>()
                    .HasOne<TDataset>()
                    .WithMany()
                    .HasForeignKey(x => x.IdCombustibleSF)
                    .OnDelete(DeleteBehavior.Restrict);
            }

            // The vehicle row shares its key with its dataset and is removed with it. The cast
            // through object is needed because TDataset is only constrained to class; it throws at
            // run time if TDataset does not derive from FuenteBase.
            modelBuilder.Entity<DatasetVehiculo>()
                .HasOne<TDataset>()
                .WithOne(x => ((FuenteBase)(object)x).Vehiculo_FK)
                .HasForeignKey<DatasetVehiculo>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);
        }
    }
}
