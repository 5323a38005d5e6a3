/*
 * A WPF combo box item that carries a method number, a name and a region, and shows only the name
 * as its displayed content.
 */
using System.Windows.Controls;

namespace InformeGraficos;

class CI : ComboBoxItem {
    public string region;
    public string nombre;
    public short metodo;

    public CI (short metodo,string nombre,string region) {
        this.region = region;
        this.metodo = metodo;
        this.nombre = nombre;
        Content = nombre;
    }

}
