/*
 * Registers, in an EF Core ModelBuilder, a required one-to-one link from each of 23 per-method
 * dataset tables to one caller-chosen dataset type. Every table reuses its own Id as the foreign
 * key to TDataset's key. A method row therefore exists only beside a TDataset row with the same Id
 * and is deleted with it. The non-generic overload is blocked at compile time, so the generic one
 * is the usable entry point, and it must run while the model is being built.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    /// <summary>
    /// Holds no state; its members are static.
    /// </summary>
    public class MetodosModeloFK : IModeloForeignKey
    {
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
        /// Each block follows the same chain. Entity&lt;T&gt;() selects the dependent, and
        /// HasOne&lt;TDataset&gt;().WithOne() declares a one-to-one with no navigation on either
        /// side. HasForeignKey&lt;T&gt;(x =&gt; x.Id) makes T's primary key the foreign key,
        /// IsRequired marks the link as mandatory, and Cascade removes the row with its principal.
        /// Example: deleting the TDataset row with Id 42 removes the row with Id 42 from each of
        /// these tables.
        /// </summary>
        public static void CrearModeloFK<TDataset>(ModelBuilder modelBuilder) where TDataset : class
        {
            // Water footprint rows. In a one-to-one, the generic argument on HasForeignKey tells
            // EF that DatasetAgua, not TDataset, is the dependent side.
            modelBuilder.Entity<DatasetAgua>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetAgua>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            // CML rows, configured exactly like the water rows; a new method table needs a copy of
            // this block with its own dependent type.
            modelBuilder.Entity<DatasetCML>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetCML>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            // Cost rows take the same required, cascading shape.
            modelBuilder.Entity<DatasetCoste>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetCoste>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            // EF 3.1 rows, then their EN15804 variant, each in its own table.
            modelBuilder.Entity<DatasetEF31>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetEF31>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetEF31_EN15804>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetEF31_EN15804>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetEPD_EN15804eco>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetEPD_EN15804eco>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            // ILCD and its EN15804 variant, likewise separate dependents.
            modelBuilder.Entity<DatasetILCD>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetILCD>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetILCD_EN15804>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetILCD_EN15804>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            // IPCC rows by report, with the cf, eco and oecc variants each in their own dependent
            // table and link.
            modelBuilder.Entity<DatasetIPCC2001>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetIPCC2001>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetIPCC2007>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetIPCC2007>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetIPCC2013>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetIPCC2013>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetIPCC2013cf>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetIPCC2013cf>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetIPCCeco>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetIPCCeco>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetIPCC2021>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetIPCC2021>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetIPCCoecc>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetIPCCoecc>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetReCiPe>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetReCiPe>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            // The ReCiPe endpoint tables, the combined one followed by the five split ones, each
            // linked on its own Id.
            modelBuilder.Entity<DatasetReCiPe_ep>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetReCiPe_ep>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetReCiPe_ep_ea>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetReCiPe_ep_ea>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetReCiPe_ep_em>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetReCiPe_ep_em>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetReCiPe_ep_et>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetReCiPe_ep_et>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetReCiPe_ep_r>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetReCiPe_ep_r>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<DatasetReCiPe_ep_s>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetReCiPe_ep_s>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            // TRACI rows, the last of the 23 links set up in this one call.
            modelBuilder.Entity<DatasetTRACI>()
                .HasOne<TDataset>()
                .WithOne()
                .HasForeignKey<DatasetTRACI>(x => x.Id)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);
        }
    }
}
