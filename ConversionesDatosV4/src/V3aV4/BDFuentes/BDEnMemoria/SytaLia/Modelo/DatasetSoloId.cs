/*
 * Maps only the key of DATASETS, so TablasDBContext can point foreign keys at datasets without
 * mapping the full Dataset entity.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace V3aV4.BDFuentes.BDEnMemoria.SytaLia.Modelo
{
	[Table(name: "DATASETS")]
	[PrimaryKey(nameof(Id))]
	public class DatasetSoloId : ISytaLiaId
	{
	}
}
