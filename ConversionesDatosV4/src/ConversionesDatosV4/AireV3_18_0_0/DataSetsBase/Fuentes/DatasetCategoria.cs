/*
 * Maps categories to DATASETS_CATEGORIA keyed by Id, and dataset–category links to a join table
 * keyed by the pair (IdDataset, IdCategoria), with a separate index on IdCategoria. CrearModeloFK
 * sets how deletes propagate through the link table.
 */
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes
{
    [Table("DATASETS_CATEGORIA")]
    [PrimaryKey(nameof(Id))]
    public class Categoria : ICategoria
    {
    }

    [Table("DATASETS_DS_CATEGORIA")]
    [PrimaryKey(nameof(IdDataset), nameof(IdCategoria))]
    [Index(nameof(IdCategoria), Name = "IX_DATASETS_DS_CATEGORIA_id_categoria")]
    public class DatasetCategoria : IDatasetCategoria, IModeloForeignKey
    {
        /// <summary>
        /// Crear el modelo del FK, que apunta a Dataset y DatasetsCategoria
        /// </summary>
        /// <param name="modelBuilder"></param>
        public static void CrearModeloFK(ModelBuilder modelBuilder)
        {
            // Deleting a Dataset also deletes its category links, and every link must name a
            // dataset.
            modelBuilder.Entity<DatasetCategoria>()
                .HasOne<Dataset>()
                .WithMany(d => d.DatasetCategorias_FK)
                .HasForeignKey(x => x.IdDataset)
                .IsRequired(true)
                .OnDelete(DeleteBehavior.Cascade);

            // A Categoria that links still point to cannot be deleted, and every link must name a
            // category.
            modelBuilder.Entity<DatasetCategoria>().HasOne<Categoria>()
                .WithMany()
                .HasForeignKey(x => x.IdCategoria)
                .IsRequired(true)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
