/*
 * Declares uint keys in column id that the caller must assign, since the database generates none:
 * one for its own table and one inherited by subclasses.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using GEnums;

#region CIKLO DE VIDA
namespace DataSetsBase.Comunes
{
	[Table("FLUJOELEMENTAL_ID")]
	[PrimaryKey(nameof(Id))]
	public class FlujoElementalId
	{
		/// <summary>
		/// Identificador unico del flujo elemental o materia de inventario
		/// </summary>
		[Column("id")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public uint Id { get; set; }
	}

	public abstract class ISytaLiaId
	{
		/// <summary>
		/// Subclasses inherit this key; with no generation, an Id left unset is inserted as 0.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		[Column("id")]
		public uint Id { get; set; }
	}

}
#endregion
