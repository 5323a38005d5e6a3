using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.Fuentes;

/// <summary>
/// Los campos de este modelo son los correspondientes al DataSet completo.
///  El resto de campos de los DataSets se encuentran en el campo Fuentes_comunes.FuenteBase.<br/>
///   <b>Table</b> ==> DataSetDataSets<br/>
/// </summary>
[Table("DATASETS")]
public class Dataset : FuenteBase
{
	public virtual ICollection<DatasetCategoria> DatasetCategorias_FK { get; set; } = new List<DatasetCategoria>();
}

/// <summary>
/// <b>Descripción</b>: Catálogo de las categorías de los DataSets.<br/>
///   <b>Table</b> ==> DataSetDataSets_categoria<br/>
/// </summary>
[PrimaryKey(nameof(Id))]
[Table("DATASETS_CATEGORIA")]
public class Categoria : ICategoria;

/// <summary>
/// <b>Descripción</b>: Relación de las Categorías del DataSet (relación N a N)
///  <p>La clave principal es una clave primaria compuesta conformada por las claves externas: 'id_dataset' e 'id-categoria.</p>
///   <b>Table</b> ==> DS_categoria<br/>
/// </summary>
[PrimaryKey(nameof(IdDataset), nameof(IdCategoria))]
[Index(nameof(IdCategoria), Name = "IX_DATASETS_DS_CATEGORIA_id_categoria")]
[Table("DATASETS_DS_CATEGORIA")]
public class DatasetCategoria : IDatasetCategoria, Comunes.IModeloForeignKey
{
	public static void CrearModeloFK(ModelBuilder modelBuilder)
	{
		// Deleting a dataset deletes its category links.
		modelBuilder.Entity<DatasetCategoria>()	//ds --→ dataset_categoria
			.HasOne<Dataset>()
			.WithMany(d => d.DatasetCategorias_FK)
			.HasForeignKey(x => x.IdDataset)
				.IsRequired()
				.OnDelete(DeleteBehavior.Cascade);

		// Restrict: a category still linked to any dataset cannot be deleted.
		modelBuilder.Entity<DatasetCategoria>()	//dataset_cat --→ categoria
			.HasOne<Categoria>()
			.WithMany()
				.HasForeignKey(x => x.IdCategoria)
				.IsRequired()
				.OnDelete(DeleteBehavior.Restrict);
	}
}

/// <summary>
/// <b>Descripción</b>: Unidades funcionales de referencia (UPRs) del DataSet.
///   <b>Table</b> ==> DataSetDataSets_upr<br/>
/// </summary>
[Index(nameof(IdCompuesto), Name = "IX_DATASETS_UPR_id_compuesto")]
[Index(nameof(IdDataset), Name = "IX_DATASETS_UPR_id_dataset")]
[Index(nameof(IdEcoinvent), Name = "IX_DATASETS_UPR_id_ecoinvent")]
[Index(nameof(IdFantasma), Name = "IX_DATASETS_UPR_id_fantasma")]
[Index(nameof(IdSytaLia), Name = "IX_DATASETS_UPR_id_sytalia")]
[Table("DATASETS_UPR")]
public class DatasetUPR : UPR, Comunes.IModeloForeignKey
{
	public static void CrearModeloFK(ModelBuilder modelBuilder)
	{
		// Restrict on IdDataset means a dataset referenced here cannot be deleted through this
		// key, unlike IdPadre below.
		modelBuilder.Entity<DatasetUPR>()	//dataset_upr --→ dataset
			.HasOne<Dataset>()
			.WithMany()
				.HasForeignKey(x => x.IdDataset)
				.OnDelete(DeleteBehavior.Restrict);

		// Each external flow source is Restrict, so a referenced flow row must be unlinked before
		// it can be deleted.
		modelBuilder.Entity<DatasetUPR>()   //dataset_upr --→ upr sytalia
			.HasOne<Base.SytaLiaId>()
			.WithMany()
				.HasForeignKey(x => x.IdSytaLia)
				.OnDelete(DeleteBehavior.Restrict);

		modelBuilder.Entity<DatasetUPR>()   //dataset_upr --→ upr ecoinvent
			.HasOne<Base.EcoinventId>()
			.WithMany()
				.HasForeignKey(x => x.IdEcoinvent)
				.OnDelete(DeleteBehavior.Restrict);

		modelBuilder.Entity<DatasetUPR>()   //dataset_upr --→ upr fantasma
			.HasOne<FlujoFantasmaId>()
			.WithMany()
				.HasForeignKey(x => x.IdFantasma)
				.OnDelete(DeleteBehavior.Restrict);

		// Required and cascading: deleting the parent dataset deletes its UPR rows. If IdPadre and
		// IdDataset point at the same table, the mix of Cascade and Restrict can leave a delete
		// blocked by the Restrict key.
		modelBuilder.Entity<DatasetUPR>()    //dataset_upr --→ datasetpadre
			.HasOne<Dataset>()
			.WithMany()
				.HasForeignKey(x => x.IdPadre)
				.IsRequired()
				.OnDelete(DeleteBehavior.Cascade);	//si se borras los padres, se borra la upr y si se borra la upr y están en los datasets, se borran de los datasets.

		// IdCompuesto is used as a key to the elemental flow table here, as it is in
		// DatasetCompuesto.
		modelBuilder.Entity<DatasetUPR>()   //dataset_upr --→ flujo_elemental
			.HasOne<Comunes.FlujoElementalId>()
			.WithMany()
				.HasForeignKey(x => x.IdCompuesto)
				.OnDelete(DeleteBehavior.Restrict);
	}
}

/// <summary>
/// <b>Descripción</b>: Tabla genérica para la gestión de las migraciones entre datos
///   <b>Table</b> ==>
/// </summary>
public abstract class TablasDBContext : DbContext
{
    #region DataSets-Fuentes
    public DbSet<Dataset> Datasets { get; set; }                    //DataSet_datasets
    public DbSet<Categoria> DatasetsCategorias { get; set; }        //DataSet_datasets_categoria
    public DbSet<DatasetCategoria> DatasetsDSsCategorias { get; set; }	//DataSet_ds_categoria
    public DbSet<DatasetCompuesto> DatasetsCompuestos { get; set; } //DataSet_datasets_compuesto
    public DbSet<DatasetUPR> DatasetsUPRs { get; set; }             //DataSet_datasets_upr

    public DbSet<DatasetAgua> DatasetsAguas { get; set; }           //DataSet_datasets_agua
    public DbSet<DatasetCML> DatasetsCMLs { get; set; }             //DataSet_datasets_cml2001
    public DbSet<DatasetCoste> DatasetsCostes { get; set; }         //DataSet_datasets_coste
    public DbSet<DatasetEF31> DatasetsEF31s { get; set; }           //DataSet_datasets_ef31
    public DbSet<DatasetEF31_EN15804> DatasetsEF31EN15804s { get; set; }//DataSet_datasets_ef31-en15804
    public DbSet<DatasetEPD_EN15804eco> DatasetsEPDEN15804ecos { get; set; }//DataSet_datasets_epd-en15804eco
    public DbSet<DatasetILCD> DatasetsILCDs { get; set; }           //DataSet_datasets_ilcd
    public DbSet<DatasetILCD_EN15804> DatasetsILCDEN15804s { get; set; }//DataSet_datasets_ilcd-en15804
    public DbSet<DatasetIPCC2001> DatasetsIPCC2001s { get; set; }   //DataSet_datasets_ipcc2001
    public DbSet<DatasetIPCC2007> DatasetsIPCC2007s { get; set; }   //DataSet_datasets_ipcc2007
    public DbSet<DatasetIPCC2013> DatasetsIPCC2013s { get; set; }   //DataSet_datasets_ipcc2013
    public DbSet<DatasetIPCC2013cf> DatasetsIPCC2013cfs { get; set; }//DataSet_datasets_ipcc2013cf
    public DbSet<DatasetIPCC2021> DatasetsIPCC2021s { get; set; }   //DataSet_datasets_ipcc2021
    public DbSet<DatasetIPCCeco> DatasetsIPCCecos { get; set; }     //DataSet_datasets_ipcceco
    public DbSet<DatasetIPCCoecc> DatasetsIPCCoeccs { get; set; }   //DataSet_datasets_ipccoecc
    public DbSet<DatasetReCiPe> DatasetsReCiPes { get; set; }       //DataSet_datasets_recipe
    public DbSet<DatasetReCiPe_ep> DatasetsReCiPe_eps { get; set; } //DataSet_datasets_recipe_ep
    public DbSet<DatasetReCiPe_ep_ea> DatasetsReCiPe_ep_eas { get; set; }//DataSet_datasets_recipe_ep_ea
    public DbSet<DatasetReCiPe_ep_em> DatasetsReCiPe_ep_ems { get; set; }//DataSet_datasets_recipe_ep_em
    public DbSet<DatasetReCiPe_ep_et> DatasetsReCiPe_ep_ets { get; set; }//DataSet_datasets_recipe_ep_et
    public DbSet<DatasetReCiPe_ep_r> DatasetsReCiPe_ep_rs { get; set; }//DataSet_datasets_recipe_ep_r
    public DbSet<DatasetReCiPe_ep_s> DatasetsReCiPe_ep_ss { get; set; }//DataSet_datasets_recipe_ep_s
    public DbSet<DatasetTRACI> DatasetsTRACIs { get; set; }         //DataSet_datasets_traci
    #endregion

    /// <summary>
    /// Order matters little for separate keys, but base is called last so the base class
    /// conventions run after these relationships are set.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Dataset>(entity =>
        {
            // Rows inserted without a Dqr get 2 at the database level.
            entity.Property(e => e.Dqr).HasDefaultValue(2);
        });

        DatasetCategoria.CrearModeloFK(modelBuilder);

        DatasetUPR.CrearModeloFK(modelBuilder);

        // The generic overloads take the dataset type so the same link tables can be mapped
        // against other dataset entities.
        DatasetCompuesto.CrearModeloFK<Dataset>(modelBuilder);

        MetodosModeloFK.CrearModeloFK<Dataset>(modelBuilder);

        // The boolean argument changes how this mapping is built; its effect is defined in
        // DatasetVehiculo.
        DatasetVehiculo.CrearModeloFK<Dataset>(modelBuilder, false);

        base.OnModelCreating(modelBuilder);
    }
}
