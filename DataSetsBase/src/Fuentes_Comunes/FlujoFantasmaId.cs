using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.Fuentes_Comunes;

/// <summary>
/// Modelo de la tabla de ids de flujos fantasma<br/>
/// <b>Table</b> -> FLUJOFANTASMA_ID
/// </summary>
[PrimaryKey(nameof(Id))]
[Table("FLUJOFANTASMA_ID")]
public class FlujoFantasmaId : IFlujoFantasmaId;
