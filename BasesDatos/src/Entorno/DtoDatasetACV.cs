/*
 * Bundles one DatasetACV with the lists of flows tied to it so they travel as a single object;
 * every member starts null and must be set by the caller.
 */
using DataSetsBase.ACV;

namespace BasesDatos.Entorno;
internal class DtoDatasetACV
{
	public DataSetsBase.DatasetACV ACV { get; set; } = null!;
	public List<FlujoDataset> FlujosDatasets { get; set; } = null!;
	public List<FlujoElemental> FlujosElementales { get; set; } = null!;
	public List<FlujoEcoinvent> FlujosEcoinvent { get; set; } = null!;
	public List<FlujoEcoinventAgregado> FlujosEcoinventAgregados { get; set; } = null!;
}
