/*
 * Entity classes for the SytaLia tables: datasets with an optional English translation row,
 * categories, the dataset–category join and dataset process units. The text getters on Dataset and
 * Categoria choose the language on every read from ResC.EnEspañol, while their setters always
 * write the Spanish base value. DatasetSoloId maps DATASETS with its key only and acts as a
 * lighter foreign-key target. Each static CrearModeloFK registers its relationships and must run
 * inside a context's OnModelCreating.
 */
using System;
using System.Collections.Generic;

using BDFuentes.BDEnMemoria.SytaLia.Modelo;

using DataSetsBase.Comunes;
using DataSetsBase.Fuentes_Comunes;

using GEnums;
using Microsoft.EntityFrameworkCore;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Traductor;

namespace BDFuentes.BDEnMemoria.SytaLia.Modelo
{
	[Table("DATASETS")]
	public class Dataset : FuenteBase
	{
		/// <summary>
		/// When the interface is not in Spanish the English text comes from Traduccion_FK; if that
		/// navigation is not loaded or has no row, the Spanish value is returned.
		/// </summary>
		[Column("nombre")]
		[StringLength(255)]
		[Required]
		public override string Nombre
		{
			get
			{
				// The language is checked on each read, so switching ResC.EnEspañol changes what
				// already-loaded entities return. If Traduccion_FK was not included in the query,
				// Spanish is returned even in English mode.
				if (!ResC.EnEspañol && Traduccion_FK != null)
					return Traduccion_FK.NombreEn;

				return base.Nombre;
			}

			// Always writes the Spanish value. In English mode, reading back after a set can
			// return the translation instead.
			set => base.Nombre = value;
		}

		[Column("descripcion", TypeName = "TEXT")]
		[StringLength(65535)]
		public override string Descripcion
		{
			get
			{
				// If a translation row exists but DescripcionEn is null, null is returned and the
				// Spanish description is not used.
				if (!ResC.EnEspañol && Traduccion_FK != null)
					return Traduccion_FK.DescripcionEn;

				return base.Descripcion;
			}

			set => base.Descripcion = value;
		}

		[Column("fuente")]
		[StringLength(200)]
		public override string Fuente
		{
			get
			{
				if (!ResC.EnEspañol && Traduccion_FK != null)
					return Traduccion_FK.FuenteEn;

				return base.Fuente;
			}

			set => base.Fuente = value;
		}

		[Column("ubicacion")]
		[StringLength(255)]
		public override string Ubicacion
		{
			get
			{
				if (!ResC.EnEspañol && Traduccion_FK != null)
					return Traduccion_FK.UbicacionEn;

				return base.Ubicacion;
			}

			set => base.Ubicacion = value;
		}

		[Required]
		[Column("obsoleto")]
		public override bool Obsoleto { get; set; }

		public virtual DatasetTraduccion? Traduccion_FK { get; set; }
		public virtual ICollection<DatasetCategoria> DatasetCategorias_FK { get; set; } = [];
	}

	/// <summary>
	/// A second entity on the same DATASETS table, exposing only Id from ISytaLiaId. DatasetUPR and
	/// TablasDBContext use it as the principal, so those relations need no full Dataset.
	/// </summary>
	[Table("DATASETS")]
	[PrimaryKey(nameof(ISytaLiaId.Id))]
	public class DatasetSoloId : ISytaLiaId
	{
	}

	[Table("DATASETS_CATEGORIA")]
	[PrimaryKey(nameof(ICategoria.Id))]
	public class Categoria : ICategoria
	{
#pragma warning disable CA1720 // Identifier contains type name
		[Required]
		[Column("nombre")]
		[StringLength(255)]
		public override string Nombre
		{
			get
			{
				// In English mode NombreEn is returned even when it is null. The ! operator only
				// silences the nullable warning and adds no fallback.
				if (!ResC.EnEspañol)
					return NombreEn!;

				return base.Nombre;
			}

			set => base.Nombre = value;
		}
#pragma warning restore CA1720 // Identifier contains type name

		[Column("nombre_en")]
		[StringLength(255)]
		public string? NombreEn { get; set; }
	}

	[Table("DATASETS_DS_CATEGORIA")]
	[Index(nameof(IDatasetCategoria.IdCategoria), Name = "IX_DATASETS_DS_CATEGORIA_id_categoria")]
	[PrimaryKey(nameof(IDatasetCategoria.IdDataset), nameof(IDatasetCategoria.IdCategoria))]
	public class DatasetCategoria : IDatasetCategoria
	{
		/// <summary>
		/// Deleting a dataset cascades to its category links. A category cannot be deleted while
		/// any link uses it. The first relation also fills Dataset.DatasetCategorias_FK.
		/// </summary>
		internal static void CrearModeloFK(ModelBuilder modelBuilder)
		{
			modelBuilder
			.Entity<DatasetCategoria>()
			.HasOne<Dataset>()
			.WithMany(dc => dc.DatasetCategorias_FK)
			.HasForeignKey(x => x.IdDataset)
			.IsRequired()
			.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetCategoria>()
				 .HasOne<Categoria>()
				 .WithMany()
				 .HasForeignKey(x => x.IdCategoria)
				 .IsRequired()
				 .OnDelete(DeleteBehavior.Restrict);
		}
	}

	[Table("DATASETS_TRADUCCION")]
	[PrimaryKey(nameof(IId.Id))]
	public class DatasetTraduccion : IId, IModeloForeignKey
	{
		/// <summary>
		/// Id is not generated. It must equal the Id of the Dataset it translates, because it is
		/// both the primary key and the foreign key.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		[Column("id")]
		public uint Id { get; set; }

		[Required]
		[Column("nombre_en")]
		[StringLength(255)]
		public string NombreEn { get; set; }

		[Column("descripcion_en", TypeName = "TEXT")]
		[StringLength(65535)]
		public string DescripcionEn { get; set; }

		[Required]
		[Column("fuente_en")]
		[StringLength(200)]
		public string FuenteEn { get; set; }

		[Column("ubicacion_en")]
		[StringLength(255)]
		public string UbicacionEn { get; set; }

		public static void CrearModeloFK(ModelBuilder modelBuilder)
		{
			// One-to-one on a shared key: each Dataset has at most one translation with the same
			// Id, deleting the dataset deletes it, and the Dataset side is exposed through
			// Traduccion_FK.
			modelBuilder.Entity<DatasetTraduccion>()
			  .HasOne<Dataset>()
			  .WithOne(x => x.Traduccion_FK)
			  .HasForeignKey<DatasetTraduccion>(x => x.Id)
			  .IsRequired()
			  .OnDelete(DeleteBehavior.Cascade);
		}
	}

	[Table("DATASETS_UPR")]
	[Index(nameof(IdSytaLia), Name = "IX_DATASETS_UPR_id_sytalia")]
	[Index(nameof(IdCompuesto), Name = "IX_DATASETS_UPR_id_compuesto")]
	public class DatasetUPR : UPR, IModeloForeignKey
	{
		/// <summary>
		/// These inherited UPR keys are hidden and unmapped because this table links through
		/// IdSytaLia instead; using them is a compile error.
		/// </summary>
		[System.Obsolete("No usar", true)]
		[NotMapped]
		[Column("id_dataset")]
		public new uint? IdDataset { get; set; }

		[System.Obsolete("No usar", true)]
		[NotMapped]
		[Column("id_ecoinvent")]
		public new ulong? IdEcoinvent { get; set; }

		[System.Obsolete("No usar", true)]
		[NotMapped]
		[Column("id_fantasma")]
		public new ushort? IdFantasma { get; set; }

		/// <summary>
		/// Hides the static method of the same name on UPR, so callers must name DatasetUPR to get
		/// this mapping.
		/// </summary>
		public new static void CrearModeloFK(ModelBuilder modelBuilder)
		{
			// IdSytaLia is an optional link to another dataset, and a referenced dataset cannot be
			// deleted while rows point at it.
			modelBuilder
				.Entity<DatasetUPR>()
				.HasOne<DatasetSoloId>()
				.WithMany()
				.HasForeignKey(x => x.IdSytaLia)
				.OnDelete(DeleteBehavior.Restrict);

			// IdPadre is the owning dataset. Deleting that dataset deletes its process units.
			modelBuilder
				.Entity<DatasetUPR>()
				.HasOne<DatasetSoloId>()
				.WithMany()
				.HasForeignKey(x => x.IdPadre)
				.IsRequired()
				.OnDelete(DeleteBehavior.Cascade);

			// Compound flows are protected in the same way: one cannot be deleted while a unit
			// refers to it.
			modelBuilder
				.Entity<DatasetUPR>()
				.HasOne<FlujoElementalId>()
				.WithMany()
				.HasForeignKey(x => x.IdCompuesto)
				.OnDelete(DeleteBehavior.Restrict);
		}
	}
}
