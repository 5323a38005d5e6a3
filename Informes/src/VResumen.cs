/*
 * An options window that lists every impact category of every method, not only water ones, using
 * the same CMetodosComunes helper as the water window. The constructor reads the carbon-footprint
 * flag, creates the helper and starts it; grid events are forwarded to it, and it is disposed on
 * close. GenerarCompleta rebuilds the shared list in method-name order each time the helper asks.
 */
using ComplementosInterfaz;
using GEnums;
using static Globales.FlujosElementales;
using static Globales.Sesion;
using static Globales.Unidades;
using System.Collections.Generic;

namespace Informes;

//Interaction logic for VResumen.xaml
public partial class VResumen : Ventana, IGenerar
{
    private readonly CMetodosComunes comunes;
    private readonly bool soloHC;

    //Constructor
    public VResumen(CicloVida.CCicloVida cva, bool borrador) : base()
    {
        // soloHC must be set before comunes.Iniciar runs, because Iniciar calls back into
        // GenerarCompleta, which reads it.
        soloHC = cva.GetDatosEntorno().HuellaDeCarbono;
        InitializeComponent();

        comunes = new CMetodosComunes(cva, borrador, this);
        comunes.Iniciar();
    }

    private void Ventana_Closed(object sender, System.EventArgs e)
    {
        comunes.Dispose();
    }

    private void CheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
    {
        comunes.CheckBox_Checked(sender, e);
    }

    private void CheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
    {
        comunes.CheckBox_Unchecked(sender, e);
    }

    private void FcbUnidad_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        comunes.FcbUnidad_Loaded(sender, e);
    }

    //Generar la lista
    public void GenerarCompleta()
    {
        //Generar la lista
        comunes.lista.Clear();

        //Ordeno por métodos: 
        var sdMetodo = new SortedDictionary<string, Metodos>();
        // The sorted dictionary makes methods appear in name order; Add throws if two methods
        // share a name.
        for (byte m = 0; m < (byte)Metodos.MAXV; m++)
        {
            sdMetodo.Add(GCFactores.GetNombreMetodo((Metodos)m), (Metodos)m);
        }

        foreach (var kvp in sdMetodo)
        {
            List<TipoImpacto> impactos = new List<TipoImpacto>();

            //Rellenar en la lista de endpoint
            GCFactores.GetImpactos(ref impactos, kvp.Value);
            foreach (TipoImpacto imp in impactos)
            {
                // Only categories available for the session and passing the chosen normalisation
                // and weighting are listed.
                if (GCSesion.GetImpactoDisponible(kvp.Value, imp, soloHC))
                {
                    if (comunes.GetEndpoint(kvp.Value, imp))
                    {
                        // Rows start unchecked and carry no unit, as in the water-only window.
                        comunes.lista.AddLISTARow((byte)kvp.Value, (byte)imp, false, GCFactores.GetRutaImagen(imp).AbsolutePath,
                            kvp.Key, GCFactores.GetNombreImpacto(kvp.Value, imp), GCUnidades.UNIDADNULA);
                    }
                }
            }

            impactos.Clear();
        }
    }
}
