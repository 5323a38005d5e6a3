/*
 * A tooltip panel for a compound. Its DataContext is a ModeloVista that copies the compound's
 * descriptive fields and adds an image, a factor text and a unit text for one impact under one
 * method. Callers choose which child panel to reveal.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Controles1 = System.Windows.Controls;

namespace ComplementosInterfaz
{
	/// <summary>
	/// Interaction logic for ComboFactores.tooltip.xaml
	/// </summary>
	partial class TTComboFactores : StackPanel
	{
		class ModeloVista : FlujosElementalesDS.Compuesto
		{
			public ImageSource Imagen { get; set; }
			public string Factor { get; set; }
			public string Unidad { get; set; }

			public ModeloVista(GEnums.Metodos Metodo, GEnums.TipoImpacto Impacto, FlujosElementalesDS.Compuesto r)
			{
				CAS = r.CAS;
				Nombre = r.Nombre;
				Sinonimos = r.Sinonimos;
				IdCategoria1 = r.IdCategoria1;
				IdCategoria2 = r.IdCategoria2;
				IdCategoria3 = r.IdCategoria3;
				Input = r.Input;
				Pais = r.Pais;

				if (Metodo != GEnums.Metodos.MAXV)
				{
					List<Globales.CDSFactor> factores = [];

					// Fills factores with the compound's factors for this method. Only the first
					// factor with the requested impact is used; if none matches, Factor and Unidad
					// stay null while Imagen is still set.
					Globales.FlujosElementales.GCFactores.GetFactoresCompuesto(ref factores, r.Id, Metodo);
					Imagen = new BitmapImage(Globales.FlujosElementales.GCFactores.GetRutaImagen(Impacto));

					foreach (Globales.CDSFactor f in factores)
					{
						if (f.Impacto == Impacto)
						{
							// For example, a value of 2.5 becomes "2.5 " followed by the method's
							// unit name for this impact, plus a translated note when the compound
							// has a second unit.
							Factor = string.Concat(f.Valor, " ", Globales.FlujosElementales.GCFactores.GetNombreUnidad(Metodo, f.Impacto));
							if (r.IdUnidad2 != null)
								Factor += " (" + Traductor.ResC.CadenaV("sf70") + ")";
							Unidad = string.Concat(Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador(Metodo, f.Impacto), " * ", Globales.Unidades.GCUnidades.GetNombreUnidad(f.IdUnidad));
							break;
						}
					}
					factores.Clear();

					return;
				}

				// For MAXV (no particular method) only Unidad is filled, from the unit descriptions.
				Unidad = Globales.Unidades.GCUnidades.GetDescripcion(r.IdUnidad);
				if (r.IdUnidad2 != null)
					Unidad += " * " + Globales.Unidades.GCUnidades.GetDescripcion(r.IdUnidad2.Value);
			}
		}

		public TTComboFactores(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, FlujosElementalesDS.Compuesto r)
		{
			InitializeComponent();

			DataContext = new ModeloVista(metodo, impacto, r);
		}
	}
}
