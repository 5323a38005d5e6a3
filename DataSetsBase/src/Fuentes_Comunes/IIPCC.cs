/*
 * Abstract EF Core entity bases for the IPCC2001 and IPCC2013 impact tables. Each has a
 * caller-assigned uint Id and two nullable decimal climate columns. Set and Get dispatch on
 * TipoImpacto. The clima_directas and clima_indirectas cases read or write the local properties,
 * and every other impact is passed to the base class implementation. The two classes have
 * identical bodies and differ only in the base class they extend.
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
public abstract class IPCC2001 : Comunes.Metodos.IIPCC2001, IId,IClimaDirectasIndirectas
{
    /// <summary>
    /// Not generated by the database, so EF Core inserts whatever Id the object holds, and callers
    /// must assign it before adding the entity.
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
	/// Stores d in the property for the two climate impacts, where a null d clears it. Other
	/// impacts go to the base class.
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
			// Any other impact is left to the base class, so it decides what happens for impacts
			// these columns don't hold.
			default:
				base.Set(impacto, d);
				break;
		}
	}

	/// <summary>
	/// Mirror of Set. A value written with Set(clima_directas, x) comes back here as x, and other
	/// impacts are read through the base class.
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
[PrimaryKey("Id")]
public abstract class IPCC2013 : Comunes.Metodos.IIPCC2013, IId,IClimaDirectasIndirectas
{
    /// <summary>
    /// Same rule as in IPCC2001: Id must be set by the caller before insert.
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
    /// Same dispatch as IPCC2001.Set. Only the base class that handles the remaining impacts
    /// differs.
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
