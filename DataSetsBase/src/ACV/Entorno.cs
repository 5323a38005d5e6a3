/*
 * Maps ENTORNO, the root row that the ACV tables shown here point to through IdEntorno. Entornos
 * form a tree through IdEntornoBase and can be linked to a user through IdUsuarioBloqueando. Both
 * links are Restrict, so a parent entorno or a linked user cannot be deleted while it is still
 * referenced. Each navigation decides whether it appears in JSON. Labels, attached documents, user
 * units, unit equivalences, stages, normalisations and weightings are written. Drawings,
 * calculations, elements, relations, subentornos and child entornos are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using DataSetsBase.Base;
using GEnums;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.ACV
{
	[Table("ENTORNO")]
	[PrimaryKey(nameof(Id)), Index(nameof(IdEntornoBase), Name = "IX_ENTORNO_id_entorno_base")]
	[Index(nameof(IdUsuarioBloqueando), Name = "IX_ENTORNO_id_bloqueando")]
	public class Entorno
	{
		/// <summary>
		/// The database does not generate this value; the application must assign an Id that no
		/// other entorno uses before inserting.
		/// </summary>
		[Column("id"), DatabaseGenerated(DatabaseGeneratedOption.None)] [Required] public ushort Id { get; set; }

		[Column("id_entorno_base")] public ushort? IdEntornoBase { get; set; }

		[Column("nombre"), StringLength(255)] [Required]
		public string Nombre { get; set; }

		[Column("descripcion", TypeName = "TEXT"), StringLength(65535)]
		public string? Descripcion { get; set; }

		[Column("visible")] [Required] public bool Visible { get; set; } = true;

		[Column("fecha_acv", TypeName = "datetime")]
		public DateTime? FechaACV { get; set; }

		[Column("fecha_modificacion", TypeName = "datetime")] [Required]
		public DateTime FechaModificacion { get; set; }

		[Column("autor"), StringLength(255)] 
		public string? Autor { get; set; }

		[Column("unidad_funcional"), StringLength(255)] [Required]
		public string UnidadFuncional { get; set; }

		[Column("notas", TypeName = "TEXT"), StringLength(65535)]
		public string? Notas { get; set; }

		[Column("version")] [Required]
		public byte Version { get; set; }

		/// <summary>
		/// With no initializer, the carbon footprint standard starts at the Normas value 0. The
		/// environmental and water standards default to ILCDPef and ISO14046.
		/// </summary>
		[Column("idn_hcarbono"), Required]
		public Normas IdNormaHuellaCarbono { get; set; }
		
		[Column("idn_hambiental"), Required]
		public Normas IdNormaHuellaAmbiental { get; set; } = Normas.ILCDPef;
		
		[Column("idn_hagua"), Required]
		public Normas IdNormaHuellaAgua { get; set; } = Normas.ISO14046;
		
		[Column("hcarbono")][Required]
		public bool HuellaDeCarbono { get; set; }

		[Column("importar")][Required]
		public bool Importar { get; set; }

		/// <summary>
		/// User id stored in id_bloqueando; null links no user. Excluded from JSON.
		/// </summary>
		[JsonIgnore]
		[Column("id_bloqueando")]
		public ushort? IdUsuarioBloqueando { get; set; }

		[JsonIgnore]
		[ForeignKey("IdEntornoBase")]
		[DeleteBehavior(DeleteBehavior.Restrict)]
		[InverseProperty("EntornoFK")]
		public virtual Entorno? EntornoPadreNav { get; set; }

		[JsonIgnore]
		[ForeignKey("IdUsuarioBloqueando")]
		[DeleteBehavior(DeleteBehavior.Restrict)]
		public virtual Usuario? UsuarioNav { get; set; }

		[JsonIgnore]
		[InverseProperty("EntornoPadreNav")]
		public virtual ICollection<Entorno>? EntornoFK { get; set; }

		/// <summary>
		/// This collection is not JsonIgnore, so the link rows are serialized with the entorno, and
		/// so are the labels reached through their EtiquetaNav.
		/// </summary>
		[InverseProperty("EntornoNav")]
		public virtual ICollection<Entorno2Etiqueta>? EntornoACVEtiquetaFK { get; set; }

		[InverseProperty("EntornoNav")]
		public virtual ICollection<EntornoDocumentoAdjunto>? EntornoDocumentoAdjuntoFK { get; set; }

		[InverseProperty("EntornoNav")]
		public virtual ICollection<UnidadUsuario>? UnidadUsuarioFK { get; set; }

		[InverseProperty("EntornoNav")]
		public virtual ICollection<EquivalenciaUnidad>? EquivalenciaUnidadFK { get; set; }

		[JsonIgnore]
		[InverseProperty("EntornoNav")]
		public virtual ICollection<Dibujo>? DibujoFK { get; set; }

		[InverseProperty("EntornoNav")]
		public virtual ICollection<Etapa>? EtapaFK { get; set; }

		[JsonIgnore]
		[InverseProperty("EntornoNav")]
		public virtual ICollection<Calculo>? CalculoFK { get; set; }

		[InverseProperty("EntornoNav")]
		public virtual ICollection<Normalizacion>? NormalizacionFK { get; set; }

		[InverseProperty("EntornoNav")]
		public virtual ICollection<Ponderacion>? PonderacionFK { get; set; }

		[JsonIgnore]
		[InverseProperty("EntornoNav")]
		public virtual ICollection<Elemento>? ElementoFK { get; set; }

		[JsonIgnore]
		[InverseProperty("EntornoNav")]
		public virtual ICollection<Relacion>? RelacionFK { get; set; }

		/// <summary>
		/// Paired with Subentorno.EntornoApuntadoNav, not with an owning link, so it lists the
		/// subentorno rows that reference this entorno through that navigation.
		/// </summary>
		[JsonIgnore]
		[InverseProperty("EntornoApuntadoNav")]
		public virtual ICollection<Subentorno>? SubentornoFK { get; set; }
	}
}
