/*
 * Lets the user pick an impact method for the soil report. It then opens the report viewer for
 * that method as a modal dialog, passing on the life-cycle object and draft flag it received at
 * construction.
 */
using ComplementosInterfaz;
using GEnums;
using System.Windows;

namespace InformeSuelo
{
    public partial class VSeleccionMetodo : Ventana
    {
        private readonly CicloVida.CCicloVida cva;
        private readonly bool borrador;

        public VSeleccionMetodo(CicloVida.CCicloVida cva, bool borrador)
        {
            InitializeComponent();
            this.cva = cva;
            this.borrador = borrador;
        }

        private void Ventana_Loaded(object sender, RoutedEventArgs e)
        {
            Iniciar();
        }

        /// <summary>
        /// Lists the methods whose climate impact this session can use (the report gives the soil's
        /// contribution in kg CO2 eq) and selects the first.
        /// </summary>
        private void Iniciar()
        {
            for (Metodos m = 0; m < Metodos.MAXV; m++)
            {
                List<TipoImpacto> impactos = [];
                Globales.FlujosElementales.GCFactores.GetImpactos(ref impactos, m);
                if (impactos.Contains(TipoImpacto.clima) && Globales.Sesion.GCSesion.GetImpactoDisponible(m, TipoImpacto.clima, false))
                {
                    cbMetodo.AñadirItem(m, Globales.FlujosElementales.GCFactores.GetNombreMetodo(m));
                }
            }
            if (cbMetodo.Items.Count > 0) cbMetodo.SelectedIndex = 0;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any exception is swallowed, and the window then closes without DialogResult
                // being set to true. One example is no method being selected, which leaves
                // SelectedItem null. The viewer gets this window's owner and is disposed after
                // ShowDialog returns.
                VisorInforme w = new VisorInforme(cva, borrador, (Metodos)((ComboDatos.CItem)cbMetodo.SelectedItem).Valor)
                {
                    Owner = Owner
                };
                w.ShowDialog();
                w.Dispose();
                DialogResult = true;
            }
            catch
            {
            }
            Close();
        }


    }
}
