/*
 * Dialog that opens the cost report viewer for a life cycle in the cost unit selected in cbMetodo.
 */
using System.Windows;
using ComplementosInterfaz;

namespace InformeCoste{
 	/// <summary>
 	/// Lógica de interacción para VSeleccionMoneda.xaml
 	/// </summary>
 	public partial class VSeleccionMoneda:Ventana{
  		readonly CicloVida.CCicloVida cva;
  
  		public VSeleccionMoneda(CicloVida.CCicloVida cva){
   			this.InitializeComponent();
   			this.cva = cva;
  		}

  		private void Button_Click(object sender, RoutedEventArgs e){
   			try{
    			Window ver = new VisorInforme(this.cva, this.cbMetodo.ID);
    			ver.Owner = this.Owner;
    			ver.ShowDialog();
    			// Reached only if the viewer opened and closed without throwing. The window closes
    			// either way.
    			DialogResult=true;
   			}catch{}
   			this.Close();
  		}
 	}
}
