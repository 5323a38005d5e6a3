using DataSetsBase;
using DataSetsBase.ACV;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using InternalFlujosElementales;

namespace BaseElementos.Flujos_elementales
{
	/// <summary>
	/// Clase que calcula los impactos de un flujo elemental. Admite que el flujo elemental se encuentre dentro de otro elemento.
	/// </summary>
	public class CFlujoElemental : CCalculable
	{
		#region Miembros

		private readonly FlujoElemental fRow;

		#endregion Miembros

		#region Constructores

		/// <summary>
		/// Crea un objeto que calcula los parámetros de impacto de un flujo elemental y suma los resultados en los totales.
		/// </summary>
		/// <param name="dsa">Dataset activo.</param>
		/// <param name="fRow">Flujo elemental del que se obtendrán los impactos.</param>
		public CFlujoElemental(DatasetACV dsa, FlujoElemental fRow) : this(dsa, fRow, null)
		{
		}

		/// <summary>
		/// Crea un objeto que calcula los parámetros de impacto de un flujo elemental y suma los resultados en los totales. Admite que el flujo esté situado dentro de un proceso agregado.
		/// </summary>
		/// <param name="dsa">Dataset activo.</param>
		/// <param name="fRow">Flujo elemental del que se obtendrán los impactos.</param>
		/// <param name="elemento">Elemento que contiene a fRow dentro del dataset dsa.</param>
		public CFlujoElemental(DatasetACV dsa, FlujoElemental fRow, Elementos.CElemento elemento)
		{
			this.dsa = dsa;
			this.fRow = fRow;
			IniciarAgregado(elemento);
		}

		#endregion Constructores

		#region Funciones

		#region Funciones virtuales

		/// <summary>
		/// Calcula los totales de impacto de la sección.
		/// </summary>
		/// <param name="totales">Total de impacto sumado de los flujos calculados.</param>
		/// <param name="metodo">Metodo de impacto a calcular.</param>
		protected override void ICalcularImpactos(ref Totales.CResultado totales, GEnums.Metodos metodo)
		{
			List<Totales.CResultadoItem> resultados = [];
			List<CDSFactor> factores = [];
			GCFactores.GetFactoresCompuesto(ref factores, fRow.IdFlujoElemental, metodo);
			double cantidad = dsa.GetValor(fRow.Cantidad, fRow.IdtCantidad);
			// The quantity is converted to SI units before the factors are applied.
			cantidad *= GCUnidades.ConvertirSI(fRow.IduCantidad, 1);
			// Allocation and the conversion from UA to UF are only applied when the flow is not
			// inside an aggregated element.
			if (!agregado)
			{
				// Asignacion is a percentage, so 25 scales the quantity by 0.25 and 0 cancels the
				// flow's impacts.
				cantidad *= dsa.GetValor(fRow.Asignacion, fRow.IdtAsignacion) / 100;
				cantidad *= GCUnidades.FactorUAaUF(dsa, fRow);
			}
			foreach (CDSFactor factor in factores)
			{
				resultados.Add(new Totales.CResultadoItem(metodo, factor.Impacto, factor.Valor * cantidad));
				// For these methods the global-warming value stays under CalentamientoG and is
				// also added again under the internal or external heading. The split items repeat
				// part of the total and must not be summed with it.
				if (metodo == GEnums.Metodos.IPCC2001 || metodo == GEnums.Metodos.IPCC2007 || metodo == GEnums.Metodos.IPCC2013 || metodo == GEnums.Metodos.IPCC2013_cf || metodo == GEnums.Metodos.IPCC_Ecoinvent || metodo == GEnums.Metodos.IPCC2021 || metodo == GEnums.Metodos.IPCC_OECC)
				{
					if (factor.Impacto == GEnums.TipoImpacto.clima)
					{
						if (fRow.Interno)
						{
							resultados.Add(new Totales.CResultadoItem(metodo, GEnums.TipoImpacto.clima_directas, factor.Valor * cantidad));
						}
						else
						{
							resultados.Add(new Totales.CResultadoItem(metodo, GEnums.TipoImpacto.clima_indirectas, factor.Valor * cantidad));
						}
					}
				}
			}
			factores.Clear();
			// Cost is only added under the cost method, after the impact items are built, and it
			// uses the same aggregated flag.
			if (metodo == GEnums.Metodos.Coste)
			{
				CCalculable.CalcularCoste(dsa, fRow, agregado, ref resultados);
			}
			// Interno is passed so the totals can tell internal flows from external ones.
			CalculosTotalesConAgregados(ref resultados, ref totales, metodo, true, fRow.Interno);
		}

		/// <summary>
		/// Calcula los totales de impacto de ocupación de suelo de la sección.
		/// </summary>
		/// <param name="metodo">Metodo de impacto a calcular.</param>
		/// <returns></returns>
		protected override double ICalcularSuelo(GEnums.Metodos metodo)
		{
			if (CFactores.EsSuelo(fRow.IdFlujoElemental))
			{
				List<CDSFactor> factores = [];
				GCFactores.GetFactoresCompuesto(ref factores, fRow.IdFlujoElemental, metodo);
				double cantidad = dsa.GetValor(fRow.Cantidad, fRow.IdtCantidad);
				cantidad *= GCUnidades.ConvertirSI(fRow.IduCantidad, 1);
				if (!agregado)
				{
					cantidad *= dsa.GetValor(fRow.Asignacion, fRow.IdtAsignacion) / 100;
					cantidad *= GCUnidades.FactorUAaUF(dsa, fRow);
				}
				// If no factor is of type Suelo, the land use stays at zero even for a flow
				// recognised as land.
				double sueloUnitario = 0;
				foreach (CDSFactor factor in factores)
				{
					if (factor.Impacto == GEnums.TipoImpacto.uso_terreno)
					{
						sueloUnitario = factor.Valor;
						break;
					}
				}
				factores.Clear();
				return cantidad * sueloUnitario;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Calcula el valor de la calidad del dato para el flujo seleccionado.
		/// </summary>
		/// <returns>Valor del dqr del flujo actual.</returns>
		protected override double ICalcularDQR()
		{
			// Calidad packs four 3-bit scores, each 0..7, in bits 0-2, 3-5, 6-8 and 12-14; bits
			// 9-11 are not read. The result is their mean, so it is also in 0..7. For example,
			// 0x1049 holds 1, 1, 1 and 1, so the result is 1.0.
			return (((fRow.Calidad & 0x0007) + ((fRow.Calidad & 0x0038) >> 3) + ((fRow.Calidad & 0x01C0) >> 6) + ((fRow.Calidad & 0x7000) >> 12)) / 4.0);
		}

		#endregion Funciones virtuales

		#endregion Funciones
	}
}
