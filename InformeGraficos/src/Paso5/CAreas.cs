/*
 * Builds the data for a chart of impact totals per drawing area. For each drawing with a position,
 * it adds up the impacts of the elements that lie inside the drawing's rectangle. It then adds one
 * selection row per impact that is switched on in the step-four list. The rows are sorted by name,
 * bound to the selection grid and handed to the base class to apply options and draw.
 */
using ComplementosInterfaz;
using GEnums;
using BaseElementos.Totales;
using System.Windows;

namespace InformeGraficos.Paso5
{
	class CAreas : CCalculoGrafico
	{
		public CAreas(VInforme wnd) : base(wnd)
		{
		}
		public void Iniciar()
		{
			// Clears earlier rows so a recalculation replaces the table instead of adding to it.
			dts.Rows.Clear();
			foreach (DataSetsBase.ACV.Dibujo dib in wnd.ACV.GetDataset().Dibujos)
			{
				if (dib.Posicion is not null)
				{
					CResultado totales = new CResultado();
					foreach (BaseElementos.Elementos.CElemento el in wnd.ACV.GetElementos())
					{
						// With the first option every element counts. Otherwise an element counts
						// only if the second option is checked and the element is selected, so
						// with neither option none count.
						if (!(wnd.p1rb1.IsChecked ?? false))
						{
							if (!((wnd.p1rb2.IsChecked ?? false) && el.EstaSeleccionado()))
								continue;
						}
						// Aggregated elements are skipped.
						if (!el.EstaAgregado())
						{
							// An element is treated as a 100 by 50 box at its X and Y. It counts
							// if any corner lies strictly inside the drawing. A drawing at 0,0 of
							// 200 by 100 takes an element at -50,10, because its corner at 50,10
							// is inside.
							if (
								(el.GetDatosBase().X > dib.X && el.GetDatosBase().X < dib.X + dib.Ancho && el.GetDatosBase().Y > dib.Y && el.GetDatosBase().Y < dib.Y + dib.Alto)
								||
								(el.GetDatosBase().X + 100 > dib.X && el.GetDatosBase().X + 100 < dib.X + dib.Ancho && el.GetDatosBase().Y > dib.Y && el.GetDatosBase().Y < dib.Y + dib.Alto)
								||
								(el.GetDatosBase().X + 100 > dib.X && el.GetDatosBase().X + 100 < dib.X + dib.Ancho && el.GetDatosBase().Y + 50 > dib.Y && el.GetDatosBase().Y + 50 < dib.Y + dib.Alto)
								||
								(el.GetDatosBase().X > dib.X && el.GetDatosBase().X < dib.X + dib.Ancho && el.GetDatosBase().Y + 50 > dib.Y && el.GetDatosBase().Y + 50 < dib.Y + dib.Alto)
								)
							{
								CResultado r = new CResultado();
								// Adds the element's impacts for every method into one result
								// before adding it to the drawing total.
								for (byte metodo = 0; metodo < (byte)Metodos.MAXV; metodo++)
								{
									CResultado res = new CResultado();
									el.GetImpactos(ref res, (Metodos)metodo);
									r.Sumar(res, (Metodos)metodo);
								}
								totales.Sumar(r);
							}
						}
					}
					foreach (DSListaImpactos.LISTARow row in wnd.Paso4.GetListaImpactos().Rows)
					{
						if (row.sino)
						{
							// The unit is passed by reference to GetValorFinal, which may replace
							// it along with converting the raw total.
							string un = Globales.FlujosElementales.GCFactores.GetNombreUnidad((Metodos)row.metodo, (TipoImpacto)row.impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador((Metodos)row.metodo, (TipoImpacto)row.impacto);
							dts.AddSELECCIONRow(
								false,
								true,
								dib.Texto ?? "",
								"",
								row.nmetodo + ", " + row.nimpacto,
								wnd.Paso4.GetValorFinal((Metodos)row.metodo, (TipoImpacto)row.impacto, totales.Get()[row.metodo, row.impacto], ref un),
								un,
								Globales.FlujosElementales.GCFactores.GetIdUnidad((Metodos)row.metodo, (TipoImpacto)row.impacto));
						}
					}
				}
			}
			dts.DefaultView.Sort = "nombre";
			wnd.dgSeleccion.DataContext = dts.DefaultView;
			AplicarPaso5();
			GenerarGrafico(true);
		}
	}
}
