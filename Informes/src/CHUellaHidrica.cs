/*
 * Opens the report viewer for the water-footprint method alone. It lists that method's water
 * impact categories that the session makes available, sorted by impact name, and shows them in a
 * modal viewer owned by the caller's window, with no normalisation or weighting.
 */
using CicloVida;
using static Globales.FlujosElementales;
using static Globales.Sesion;
using GEnums;
using InformesHA;
using System.Collections.Generic;
using System.Windows;

namespace Informes;

public static class CHUellaHidrica
{
    public static bool Generar(Window wnd, CCicloVida cva, bool borrador)
    {
        InformesHA.DSListaImpactos.LISTADataTable dt = new InformesHA.DSListaImpactos.LISTADataTable();
        dt.DefaultView.Sort = "nimpacto";

        List<TipoImpacto> impactos = new List<TipoImpacto>();
        GCFactores.GetImpactosHidricos(ref impactos, Metodos.HuellaHídrica);
        foreach (TipoImpacto imp in impactos)
        {
            if (GCSesion.GetImpactoDisponible(Metodos.HuellaHídrica, imp, cva.GetDataset().Entorno.HuellaDeCarbono))
            {
                dt.AddLISTARow((byte)Metodos.HuellaHídrica, (byte)imp, true, GCFactores.GetRutaImagen(imp).AbsolutePath,
                    GCFactores.GetNombreMetodo(Metodos.HuellaHídrica), GCFactores.GetNombreImpacto(Metodos.HuellaHídrica, imp), 4);
            }
        }
        impactos.Clear();

        // With no available category the viewer is never opened and the caller gets false; true
        // means the dialog was shown and closed.
        if (dt.Rows.Count == 0) { return false; }

        // -2 and an empty region are passed for both normalisation and weighting, the same code
        // CMetodosComunes gives its "(None)" items.
        VisorInforme ventana = new VisorInforme(borrador, cva, dt, -2, "", -2, "");

        //Iniciamos
        ventana.Owner = wnd;
        ventana.ShowDialog();
        return true;
    }
}
