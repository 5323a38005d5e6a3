/*
 * Contracts for objects that add their impacts to shared totals for a chosen method and that
 * report soil and DQR values.
 */
using BaseElementos.Totales;
using DataSetsBase.Fuentes;
using GEnums;

#nullable disable

namespace BaseElementos
{
    public interface ICalculable
    {
        void CalcularImpactos(ref CResultado totales, Metodos metodo);
        double CalcularSuelo(Metodos metodo);
        double CalcularDQR();
    }

    public interface ICalculableSuelo
    {
        double CalcularSuelo(Metodos metodo);
    }
}
