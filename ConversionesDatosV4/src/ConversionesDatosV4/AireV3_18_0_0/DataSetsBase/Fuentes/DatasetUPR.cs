/*
 * Maps UPR flows to DATASETS_UPR, with named indexes on five reference columns. CrearModeloFK
 * registers six foreign keys without navigation properties: two point at Dataset through different
 * columns, and four point at the identifier tables named in its calls. Only the IdPadre link
 * cascades on delete; every other link is Restrict, so a principal row that is still referenced
 * cannot be deleted.
 */
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes
{
    [Table("DATASETS_UPR")]
    [Index(nameof(IdCompuesto), Name = "IX_DATASETS_UPR_id_compuesto")]
    [Index(nameof(IdSytaLia), Name = "IX_DATASETS_UPR_id_sytalia")]
    [Index(nameof(IdEcoinvent), Name = "IX_DATASETS_UPR_id_ecoinvent")]
    [Index(nameof(IdFantasma), Name = "IX_DATASETS_UPR_id_fantasma")]
    [Index(nameof(IdDataset), Name = "IX_DATASETS_UPR_id_dataset")]
    public class DatasetUPR : UPR, IModeloForeignKey
    {
        /// <summary>
        /// Crear el modelo del FK, que apunta a Dataset, SytaLiaId, EcoinventId, FlujoFantasmaId y FlujoElementalId
        /// </summary>
        /// <param name="modelBuilder"></param>
        public static void CrearModeloFK(ModelBuilder modelBuilder)
        {
            // IsRequired is not called here, so whether IdDataset must be set follows the
            // property's nullability by Entity Framework Core convention. The same holds for the
            // next three links.
            modelBuilder.Entity<DatasetUPR>()
                .HasOne<Dataset>()
                .WithMany()
                .HasForeignKey(x => x.IdDataset)
                .OnDelete(DeleteBehavior.Restrict);

            // The SytaLia, Ecoinvent and ghost-flow links follow the same Restrict pattern, each
            // on its own column.
            modelBuilder.Entity<DatasetUPR>()
                .HasOne<Base.SytaLiaId>()
                .WithMany()
                .HasForeignKey(x => x.IdSytaLia)
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<DatasetUPR>().
                HasOne<Base.EcoinventId>()
                .WithMany()
                .HasForeignKey(x => x.IdEcoinvent)
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<DatasetUPR>().HasOne<FlujoFantasmaId>()
                .WithMany()
                .HasForeignKey(x => x.IdFantasma)
                .OnDelete(DeleteBehavior.Restrict);

            // This second link to Dataset is a separate relationship on IdPadre. It is required,
            // and deleting the parent dataset deletes its UPR rows.
            modelBuilder.Entity<DatasetUPR>()
                .HasOne<Dataset>()
                .WithMany()
                .HasForeignKey(x => x.IdPadre)
                .IsRequired(true)
                .OnDelete(DeleteBehavior.Cascade);

            // IdCompuesto is the foreign key to FlujoElementalId, and it also has its own named
            // index declared on the class.
            modelBuilder.Entity<DatasetUPR>().HasOne<FlujoElementalId>()
                .WithMany()
                .HasForeignKey(x => x.IdCompuesto)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
