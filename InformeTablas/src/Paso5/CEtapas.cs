/*
 * Builds the rows of the selection grid, showing stage impact results for the report window. There
 * is one row per stage and selected impact, or, when chk1por1 is checked, one row per element
 * within each stage. Both paths add models to dts and skip elements that are not selected or are
 * aggregated. Each value goes through Paso4's GetValorFinal together with a unit string that it
 * may rewrite. Iniciar then sorts the rows by name, binds them to dgSeleccion and applies the
 * format.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using BaseElementos;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase.ACV;
using BDFuentes;
using Globales;
using static Globales.FlujosElementales;
using Traductor;
using GEnums;
using ElEcoinvent;
using BaseFuentes.Factor;
using static Globales.Unidades;

namespace InformeTablas.Paso5
{
	class CEtapas : CCalculoTabla
	{
		/// <summary>
		/// Adds the element name, which the per-element rows need to fill the extra NombreElemento
		/// column.
		/// </summary>
		private class Modelo: Modelo_DSSeleccion
		{
			public string NombreElemento { get; set; }
		}

		public CEtapas(VInforme wnd) : base(wnd) { }

		public void Iniciar()
		{
			LimpiarColumnas();
			// GetValueOrDefault treats an indeterminate (null) check state as unchecked, so the
			// stage-total path is used.
			if (wnd.chk1por1.IsChecked.GetValueOrDefault())
				Iniciar1a1();
			else
				IniciarNormal();

			dts.Sort(delegate (IModelo_DSSeleccion a, IModelo_DSSeleccion b)
			{
				// The null-conditional lets null entries be compared, and string.Compare places a
				// null name before any string.
				return string.Compare(a?.Nombre, b?.Nombre);
			});

			// The list is bound only after sorting, so the grid shows the rows in name order.
			wnd.dgSeleccion.DataContext = dts;
			AplicarFormato();
		}

		private void IniciarNormal()
		{
			// Slot numEtapas, one past the last stage, collects elements with no stage, so every
			// array here holds numEtapas + 1 entries.
			ushort numEtapas = (ushort)wnd.ACV.GetDataset().Entorno.EtapaFK.Count;
			CResultado[] resEtapas = new CResultado[numEtapas + 1];
			double[] dqrs = new double[numEtapas + 1];
			int[] ndqrs = new int[numEtapas + 1];

			for (int i = 0; i < numEtapas + 1; i++)
				resEtapas[i] = new CResultado();

			foreach (CElemento el in wnd.ACV.GetElementos())
			{
				if (!GetElementoSeleccionado(el) || el.EstaAgregado()) continue;

				CResultado res = new CResultado();
				// The impacts of every method are gathered into one result, each method in its own
				// slot. Later lookups by method and impact can then read any selected impact row.
				for (byte m = 0; m < PasoCalculo.NumMetodos; m++)
				{
					CResultado resM = new CResultado();
					el.GetImpactos(ref resM, (Metodos)m);
					res.Sumar(resM, (Metodos)m);
				}
				byte? idEtapa = el.GetDatosBase().IdEtapa;
				if (!idEtapa.HasValue)
				{
					// An element with no stage is summed into the extra slot numEtapas.
					resEtapas[numEtapas].Sumar(res);
					double dqr = el.GetDQR();
					// Running mean that ignores zero DQRs; for 2, then 4, then 0, then 6 the slot
					// holds 2, then 3, then stays 3, then 4. Each stage slot averages its DQR the
					// same way.
					if (dqr != 0) dqrs[numEtapas] += (dqr - dqrs[numEtapas]) / ++ndqrs[numEtapas]; //Se ignoran aquellos resultados cuyo DQR sea 0.
				}
				else
				{
					// Finds the element's stage position by Id; if no stage matches, posicion ends at
					// numEtapas and the element is summed into the undefined slot.
					int posicion = 0;
					foreach (Etapa e in wnd.ACV.GetDataset().Entorno.EtapaFK)
					{
						if (e.Id == el.GetDatosBase().IdEtapa)
							break;
						posicion++;
					}
					resEtapas[posicion].Sumar(res);
					double dqr = el.GetDQR();
					if (dqr != 0) dqrs[posicion] += (dqr - dqrs[posicion]) / ++ndqrs[posicion]; //Se ignoran aquellos resultados cuyo DQR sea 0.
				}
			}

			for (int i = 0; i < numEtapas + 1; i++)
			{
				// Stage names come from EtapaFK by position, which matches the slot order of the
				// lookup above. The last slot takes the translated (Undefined) label instead.
				string nombreEtapa = i == numEtapas ? Traductor.UILocal.Cadena<VInforme>("(Undefined)") : wnd.ACV.GetDataset().Entorno.EtapaFK.ElementAt(i).Nombre;

				foreach (DSListaImpactos.LISTARow iRow in wnd.Paso4.GetListaImpactos().Rows)
				{
					// && binds tighter than ||, so an unselected impact row is always skipped. A
					// zero value is skipped only for the undefined slot, so real stages still show
					// rows that hold zero.
					if (!iRow.sino || i == numEtapas && resEtapas[i].Get()[iRow.metodo, iRow.impacto] == 0) continue;

					// The unit text is passed by ref to GetValorFinal, which may change it
					// together with the scaled value.
					string unidad = GCFactores.GetNombreUnidad((Metodos)iRow.metodo, (TipoImpacto)iRow.impacto) + GCFactores.GetNombreUnidadIndicador((Metodos)iRow.metodo, (TipoImpacto)iRow.impacto);
					// A stage with no non-zero DQR keeps 0 here, whereas the per-element path
					// stores null for a zero DQR.
					dts.Add(new Modelo_DSSeleccion()
					{
						Seleccionado = false,
						Enabled = true,
						Nombre = nombreEtapa,
						Metodologia = iRow.nmetodo + ", " + iRow.nimpacto,
						CantidadBase = wnd.Paso4.GetValorFinal((Metodos)iRow.metodo, (TipoImpacto)iRow.impacto, resEtapas[i].Get()[iRow.metodo, iRow.impacto], ref unidad),
						IduCantidadBase = GCFactores.GetIdUnidad((Metodos)iRow.metodo, (TipoImpacto)iRow.impacto),
						Unidad = unidad,
						DQR = dqrs[i]
					});
				}
			}
		}

		private void Iniciar1a1()
		{
			foreach (DSListaImpactos.LISTARow iRow in wnd.Paso4.GetListaImpactos().Rows)
			{
				if (!iRow.sino) continue;

				// Index -1 takes the place of the elements without a stage; the name and the stage
				// id are both chosen from it.
				for (short i = -1; i < wnd.ACV.GetDataset().Entorno.EtapaFK.Count; i++)
				{
					string nombreEtapa = i == -1 ? Traductor.UILocal.Cadena<VInforme>("(Undefined)") : wnd.ACV.GetDataset().Entorno.EtapaFK.ElementAt(i).Nombre;
					// For index -1, idEtapa is null, so the pass matches elements whose IdEtapa is
					// null.
					byte? idEtapa = i != -1 ? (byte?)wnd.ACV.GetDataset().Entorno.EtapaFK.ElementAt(i).Id : null;

					foreach (CElemento el in wnd.ACV.GetElementos())
					{
						if (!GetElementoSeleccionado(el) || el.EstaAgregado()) continue;

						// This is a nullable comparison, so a null IdEtapa matches only the -1
						// pass. An element whose IdEtapa matches no stage is never listed in this
						// mode.
						if (el.GetDatosBase().IdEtapa == idEtapa)
						{
							CResultado res = new CResultado();
							// Only the row's own method is computed, since each row reads just one
							// method and impact cell.
							el.GetImpactos(ref res, (Metodos)iRow.metodo);
							double dqr = el.GetDQR();

							string unidad = GCFactores.GetNombreUnidad((Metodos)iRow.metodo, (TipoImpacto)iRow.impacto) + GCFactores.GetNombreUnidadIndicador((Metodos)iRow.metodo, (TipoImpacto)iRow.impacto);
							dts.Add(new Modelo()
							{
								Seleccionado = false,
								Enabled = true,
								Nombre = nombreEtapa,
								Metodologia = iRow.nmetodo + ", " + iRow.nimpacto,
								CantidadBase = wnd.Paso4.GetValorFinal((Metodos)iRow.metodo, (TipoImpacto)iRow.impacto, res.Get()[iRow.metodo, iRow.impacto], ref unidad),
								IduCantidadBase = GCFactores.GetIdUnidad((Metodos)iRow.metodo, (TipoImpacto)iRow.impacto),
								Unidad = unidad,
								DQR = dqr == 0 ? null : (double?)dqr,
								NombreElemento = el.GetDatosBase().Nombre
							});
						}
					}
				}
			}

			// The element-name column is inserted at index 2 of dgSeleccion's columns, with a
			// translated header.
			DataGridTextColumn columna = new DataGridTextColumn() { Binding = new Binding("NombreElemento"), Header = UILocal.Cadena<VInforme>("sf279") };
			wnd.dgSeleccion.Columns.Insert(2, columna);
		}
	}
}
