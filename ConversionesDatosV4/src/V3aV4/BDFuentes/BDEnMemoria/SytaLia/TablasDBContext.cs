/*
 * Abstract EF Core context over the UPR rows, the compound datasets, one table per impact method
 * and the elemental-flow ids. Its foreign keys to datasets target DatasetSoloId, so only the key
 * of DATASETS is mapped here. The full Dataset entity is mapped in TablasDBContextC instead.
 * Because the class is abstract, it must be subclassed before use.
 */
using V3aV4.BDFuentes.BDEnMemoria.SytaLia.Modelo;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore.Diagnostics;

using Microsoft.EntityFrameworkCore;
using System.Data.Common;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;

namespace V3aV4.BDFuentes.BDEnMemoria.SytaLia
{

    public abstract class TablasDBContext : DbContext
    {
        public DbSet<DatasetCompuesto> DatasetsCompuestos { get; set; }
        public DbSet<DatasetUPR> DatasetsUPRs { get; set; }
        public DbSet<DatasetAgua> DatasetsAguas { get; set; }
        public DbSet<DatasetCML> DatasetsCMLs { get; set; }
        public DbSet<DatasetCoste> DatasetsCostes { get; set; }
        public DbSet<DatasetEF31> DatasetsEF31s { get; set; }
        public DbSet<DatasetEF31_EN15804> DatasetsEF31EN15804s { get; set; }
        public DbSet<DatasetEPD_EN15804eco> DatasetsEPDEN15804ecos { get; set; }
        public DbSet<DatasetILCD> DatasetsILCDs { get; set; }
        public DbSet<DatasetILCD_EN15804> DatasetsILCDEN15804s { get; set; }
        public DbSet<DatasetIPCC2001> DatasetsIPCC2001s { get; set; }
        public DbSet<DatasetIPCC2007> DatasetsIPCC2007s { get; set; }
        public DbSet<DatasetIPCC2013> DatasetsIPCC2013s { get; set; }
        public DbSet<DatasetIPCC2013cf> DatasetsIPCC2013cfs { get; set; }
        public DbSet<DatasetIPCC2021> DatasetsIPCC2021s { get; set; }
        public DbSet<DatasetIPCCeco> DatasetsIPCCecos { get; set; }
        public DbSet<DatasetIPCCoecc> DatasetsIPCCoeccs { get; set; }
        public DbSet<DatasetReCiPe> DatasetsReCiPes { get; set; }
        public DbSet<DatasetReCiPe_ep> DatasetsReCiPe_eps { get; set; }
        public DbSet<DatasetReCiPe_ep_ea> DatasetsReCiPe_ep_eas { get; set; }
        public DbSet<DatasetReCiPe_ep_em> DatasetsReCiPe_ep_ems { get; set; }
        public DbSet<DatasetReCiPe_ep_et> DatasetsReCiPe_ep_ets { get; set; }
        public DbSet<DatasetReCiPe_ep_r> DatasetsReCiPe_ep_rs { get; set; }
        public DbSet<DatasetReCiPe_ep_s> DatasetsReCiPe_ep_ss { get; set; }
        public DbSet<DatasetTRACI> DatasetsTRACIs { get; set; }
        /// <summary>
        /// Registered so DatasetUPR.IdCompuesto has a mapped principal entity.
        /// </summary>
        public DbSet<FlujoElementalId> FlujoElementalIds { get; set; }
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Each helper adds relationships to the same builder before the base call.
            DatasetUPR.CrearModeloFK(modelBuilder);
            // The generic argument picks DatasetSoloId as the principal these foreign keys point
            // to.
            DatasetCompuesto.CrearModeloFK<DatasetSoloId>(modelBuilder);
            // MetodosModeloFK also receives DatasetSoloId as the dataset principal.
            MetodosModeloFK.CrearModeloFK<DatasetSoloId>(modelBuilder);
            base.OnModelCreating(modelBuilder);
        }
    }
}
