/*
 * Abstract EF Core entity bases for the IPCC ECO and OECC impact tables. They are built the same
 * way as the IPCC2001 and IPCC2013 bases. Each keeps a caller-assigned uint Id and two nullable
 * decimal climate columns. Set and Get handle clima_directas and clima_indirectas locally and pass
 * every other TipoImpacto to the IIPCC_ECO or IIPCC_OECC base implementation.
 */
using DataSetsBase.Comunes;
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.ECO3_AEVF;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using GEnums;
using static GEnums.TipoImpacto;

namespace DataSetsBase.Fuentes_Comunes;

[PrimaryKey("Id")]
public abstract class IPCCeco : Comunes.Metodos.IIPCC_ECO, IId,IClimaDirectasIndirectas
{
    /// <summary>
    /// Id is not generated by the database, so it must be assigned before the entity is saved.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }

	[Column("clima_directas")]
	public decimal? ClimaDirectas { get; set; }

	[Column("clima_indirectas")]
	public decimal? ClimaIndirectas { get; set; }


	/// <summary>
	/// The two climate impacts are written to their own columns, and a null d stores NULL. Other
	/// impacts are written through the base class.
	/// </summary>
	public override void Set(TipoImpacto impacto, decimal? d)
	{
		switch (impacto)
		{
			case clima_directas:
				ClimaDirectas = d;
				break;
			case clima_indirectas:
				ClimaIndirectas = d;
				break;
			default:
				base.Set(impacto, d);
				break;
		}
	}

	/// <summary>
	/// Reads the same two properties that Set writes and hands any other impact to the base class.
	/// </summary>
	public override decimal? Get(TipoImpacto impacto)
	{
		return impacto switch
		{
			clima_directas => ClimaDirectas,
			clima_indirectas => ClimaIndirectas,
			_ => base.Get(impacto),
		};
	}
}
#pragma warning restore CS1591 // Falta el comentario XML para el tipo o miembro visible pública
#pragma warning disable CS1591 // Falta el comentario XML para el tipo o miembro visible pública
/// <summary>
/// Identical to IPCCeco except that its base class is IIPCC_OECC.
/// </summary>
[PrimaryKey("Id")]
public abstract class IPCCoecc : Comunes.Metodos.IIPCC_OECC, IId,IClimaDirectasIndirectas
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }

	[Column("clima_directas")]
	public decimal? ClimaDirectas { get; set; }

	[Column("clima_indirectas")]
	public decimal? ClimaIndirectas { get; set; }


	/// <summary>
	/// Same dispatch as IPCCeco.Set.
	/// </summary>
	public override void Set(TipoImpacto impacto, decimal? d)
	{
		switch (impacto)
		{
			case clima_directas:
				ClimaDirectas = d;
				break;
			case clima_indirectas:
				ClimaIndirectas = d;
				break;
			default:
				base.Set(impacto, d);
				break;
		}
	}

	/// <summary>
	/// Same dispatch as IPCCeco.Get.
	/// </summary>
	public override decimal? Get(TipoImpacto impacto)
	{
		return impacto switch
		{
			clima_directas => ClimaDirectas,
			clima_indirectas => ClimaIndirectas,
			_ => base.Get(impacto),
		};
	}
}
#pragma warning restore CS1591 // Falta el comentario XML para el tipo o miembro visible pública
