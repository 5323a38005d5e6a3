/*
 * Links a dataset row to a FlujoElementalId row, with a Cantidad, under the composite key
 * (IdDataset, Id) and an index on IdCompuesto. The model-building code must call
 * CrearModeloFK<TDataset> to add both required foreign keys: deleting the dataset also deletes its
 * rows here, while deleting a referenced flow is refused.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{    [Table("DATASETS_COMPUESTO")]
    [PrimaryKey(nameof(IdDataset), nameof(Id))]
    [Index(nameof(IdCompuesto), Name = "IX_DATASETS_COMPUESTO_id_compuesto")]
    public class DatasetCompuesto : IModeloForeignKey
    {
        /// <summary>
        /// Not database-generated, so the caller assigns it. It only has to be unique within one
        /// IdDataset, so (7, 1) and (8, 1) may coexist.
        /// </summary>
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Required]
        public uint Id { get; set; }

        [Column("id_dataset")]
        [Required]
        public uint IdDataset { get; set; }

        [Column("id_compuesto")]
        [Required]
        public uint IdCompuesto { get; set; }

        [Column("cantidad")]
        [Required]
        public double Cantidad { get; set; }

        [Column("idu_cantidad")]
        [Required]
        public short IduCantidad { get; set; }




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
        /// TDataset chooses which dataset table IdDataset points at. Deleting that dataset cascades
        /// to its rows here.
        /// </summary>
        public static void CrearModeloFK<TDataset>(ModelBuilder modelBuilder) where TDataset : class
        {

            modelBuilder.Entity<DatasetCompuesto>()
                .HasOne<TDataset>()
                .WithMany()
                .HasForeignKey(x => x.IdDataset)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            // Restrict makes deleting a FlujoElementalId still referenced through IdCompuesto fail
            // instead of removing these rows.
            modelBuilder.Entity<DatasetCompuesto>()
                .HasOne<FlujoElementalId>()
                .WithMany()
                .HasForeignKey(x => x.IdCompuesto)
                .IsRequired()
                .OnDelete(DeleteBehavior.Restrict);


        }
    }
}
