/*
 * Join entity linking datasets to categories in DATASETS_DS_CATEGORIA. The composite key on both
 * ids stops a dataset holding the same category twice. TablasDBContextC calls its static method to
 * declare both foreign keys.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace V3aV4.BDFuentes.BDEnMemoria.SytaLia.Modelo
{
    [Table("DATASETS_DS_CATEGORIA")]
    [PrimaryKey(nameof(IdDataset), nameof(IdCategoria))]
    [Index(nameof(IdCategoria), Name = "IX_DATASETS_DS_CATEGORIA_id_categoria")]
    public class DatasetCategoria : IDatasetCategoria
    {
        internal static void CrearModeloFK(ModelBuilder modelBuilder)
        {
            // Deleting a dataset deletes its join rows; Dataset.DatasetCategorias_FK is the
            // inverse collection.
            modelBuilder.Entity<DatasetCategoria>()
                .HasOne<Dataset>()
                .WithMany(dc => dc.DatasetCategorias_FK)
                .HasForeignKey(x => x.IdDataset)
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();
            // Categoria has no navigation back, and Restrict blocks deleting a category while any
            // dataset still uses it.
            modelBuilder.Entity<DatasetCategoria>()
                .HasOne<Categoria>()
                .WithMany()
                .HasForeignKey(x => x.IdCategoria)
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();
        }
    }
}
