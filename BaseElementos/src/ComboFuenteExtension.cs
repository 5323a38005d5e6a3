using System.Windows.Controls;
using ComplementosInterfaz;
using DataSetsBase.Fuentes_Comunes;

namespace BaseElementos;

internal static class ComboFuenteExtension
{
	/// <summary>
	/// Selects the source with this id when the combo's list holds it, as CargarAsync does without
	/// waiting for a running filter. The list matches on the key only.
	/// </summary>
	public static TResultado SetIdActual(this ComboFuenteDataset cb, uint id, Type tipo)
	{
		int idx = ((System.Collections.IList)cb.DataContext).IndexOf(new KeyValuePair<uint, FuenteBase>(id, (FuenteBase)Activator.CreateInstance(tipo)));
		((ComboBox)cb).SelectedIndex = idx;
		return idx == -1 ? TResultado.Error : TResultado.Exito;
	}
}
