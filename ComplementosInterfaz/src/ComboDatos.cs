/*
 * A combo box whose items are CItem entries, each pairing a display name with an arbitrary value.
 * Callers add pairs, select by value, and read the selected or indexed value back with typed
 * casts.
 */
using System.Windows;
using System.Windows.Controls;

namespace ComplementosInterfaz;

/// <summary>
/// Combo donde cada elemento puede almacenar un objeto.
/// </summary>
public class ComboDatos : ComboBox
{
	public class CItem : ComboBoxItem
	{
		public CItem(object valor, string nombre)
		{
			Valor = valor;
			Nombre = nombre;
			Content = nombre;
			VerticalContentAlignment = VerticalAlignment.Center;
			HorizontalContentAlignment = HorizontalAlignment.Stretch;
		}

		public object Valor { get; set; }
		public string Nombre { get; set; }
	}

	public int AñadirItem(object valor, string nombre)
	{
		return Items.Add(new CItem(valor, nombre));
	}

	public void Seleccionar(object valor)
	{
		int i = -1;
		foreach (CItem ici in Items)
		{
			i++;
			// Matches by ToString, so a stored int 3 and a passed "3" match. The first match wins,
			// and no match clears the selection to -1.
			if (ici.Valor.ToString() == valor.ToString())
			{
				SelectedIndex = i;
				return;
			}
		}

		SelectedIndex = -1;
	}

	public int GetInt()
	{
		// This is an unboxing cast: the stored value must be a boxed int, not a byte, for example,
		// and an item must be selected.
		return (int)((CItem)SelectedItem).Valor;
	}

	public T Get<T>()
  {
		return (T)((CItem)SelectedItem).Valor;
	}

	public T Get<T>(int idx)
	{
		return (T)((CItem)Items[idx]).Valor;
	}

	public byte GetByte()
	{
		return (byte)((CItem)SelectedItem).Valor;
	}

	public byte GetByte(int idx)
	{
		return (byte)((CItem)Items[idx]).Valor;
	}

	public GEnums.TipoImpacto GetImpacto()
	{
		return (GEnums.TipoImpacto)((CItem)SelectedItem).Valor;
	}

	public GEnums.TipoImpacto GetImpacto(int idx)
	{
		return (GEnums.TipoImpacto)((CItem)Items[idx]).Valor;
	}

	public string GetNombreItem()
	{
		if (SelectedIndex == -1)
			return null;

		return ((CItem)SelectedItem).Nombre;
	}
}
