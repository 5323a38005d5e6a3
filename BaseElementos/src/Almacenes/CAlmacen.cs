/*
 * Calculates environmental impacts for a storage flow row and removes the climate share when the
 * linked storage row's EnProducto flag is set. CAlmacen collects the base impact items, lets
 * CAlmacenClima zero the climate items, and then merges them into the totals. The soil result is
 * scaled by a 0 or 1 factor from the same helper.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using GEnums;
using System.Collections.Generic;

namespace BaseElementos.Almacenes
{
	internal class CAlmacenClima
	{

		/// <summary>
		/// Anula el valor de clima si el almacén está en el producto.
		/// </summary>
		public static void CalcularClima(Almacen climaRow, ref double totalClima)
		{
			// When EnProducto is false, totalClima keeps whatever value the caller passed in.
			if (climaRow.EnProducto)
			{
				totalClima = 0;
			}

		}
	}

	/// <summary>
	/// Clase final de almacén.
	/// </summary>
	public class CAlmacen : CCalculable
	{
		private readonly Almacen acRow;
		public CAlmacen(DataSetsBase.DatasetACV dsa, FlujoDataset row) : this(dsa, row, null) { }
		public CAlmacen(DataSetsBase.DatasetACV dsa, FlujoDataset row, CElemento elemento)
		{
			this.dsa = dsa;
			sRow = row;
			// The storage row is read once here, so later changes to sRow.AlmacenFK are not seen
			// by the calculations.
			acRow = sRow.AlmacenFK;

			IniciarAgregado(elemento);
		}
		protected override void ICalcularImpactos(ref CResultado totales, Metodos metodo)
		{
			List<CResultadoItem> items = new List<CResultadoItem>();
			BaseICalcularImpactos(items, metodo);

			//Resto el valor del clima
			foreach (var item in items)
			{
				if (item.impacto == TipoImpacto.clima)
				{
					// The value is passed by reference, so the item already in the list is changed
					// before the totals are built from it.
					CAlmacenClima.CalcularClima(this.acRow, ref item.valor);
				}
			}
			this.CalculosTotalesConAgregados(ref items, ref totales, metodo, false, sRow.Interno, false);
		}

		protected override double ICalcularSuelo(Metodos metodo)
		{
			double totalSuelo = base.ICalcularSuelo(metodo);
			// The factor starts at 1, so the helper leaves it at 1 or sets it to 0. A base soil
			// value of 12.5 gives 12.5, or 0 when the storage is in the product.
			double climaSuelo = 1;
			CAlmacenClima.CalcularClima(this.acRow, ref climaSuelo);
			return totalSuelo * climaSuelo;
		}
	}
}
