/*
 * Maps UPR rows into DATASETS_UPR, hiding three inherited columns that this table doesn't use. The
 * static method, called from TablasDBContext, ties the remaining keys to the dataset key table
 * (DatasetSoloId) and to elemental-flow ids.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;

namespace V3aV4.BDFuentes.BDEnMemoria.SytaLia.Modelo
{
    [Table("DATASETS_UPR")]
    [Index(nameof(IdCompuesto), Name = "IX_DATASETS_UPR_id_compuesto")]
    [Index(nameof(IdSytaLia), Name = "IX_DATASETS_UPR_id_sytalia")]
    public class DatasetUPR : UPR, IModeloForeignKey
    {
        /// <summary>
        /// These new properties hide the base members and are marked NotMapped. The error-level
        /// Obsolete makes any use through a DatasetUPR reference fail to compile.
        /// </summary>
        [Obsolete("No usar", error: true)]
        [Column("id_ecoinvent"), NotMapped]
        public new ulong? IdEcoinvent { get; set; }
        [Obsolete("No usar", error: true)]
        [Column("id_dataset"), NotMapped]
        public new uint? IdDataset { get; set; }
        [Obsolete("No usar", error: true)]
        [Column("id_fantasma"), NotMapped]
        public new ushort? IdFantasma { get; set; }
        public static void CrearModeloFK(ModelBuilder modelBuilder)
        {
            // IsRequired isn't called here, and Restrict blocks deleting a dataset that a row
            // references through IdSytaLia.
            modelBuilder.Entity<DatasetUPR>()
                .HasOne<DatasetSoloId>()
                .WithMany()
                .HasForeignKey(x => x.IdSytaLia)
                .OnDelete(DeleteBehavior.Restrict);
            // Every row needs a parent dataset, and deleting that dataset deletes its UPR rows.
            modelBuilder.Entity<DatasetUPR>()
                .HasOne<DatasetSoloId>()
                .WithMany()
                .HasForeignKey(x => x.IdPadre)
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();
            // IsRequired isn't called here either; Restrict blocks deleting a referenced
            // FlujoElementalId.
            modelBuilder.Entity<DatasetUPR>()
                .HasOne<FlujoElementalId>()
                .WithMany()
                .HasForeignKey(x => x.IdCompuesto)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
