/*
 * Presents an elemental flow as bindable text for a dataset view. Display properties format its
 * stored numbers through the dataset and look up descriptive fields in the global factor table by
 * IdFlujoElemental. The constructor is private, so instances come only from CrearCopia or
 * CrearNueva. ActualizarItem tells bound views to re-read every property after the underlying
 * values change.
 */
using System.ComponentModel;
using System.Reflection;
using DataSetsBase;
using DataSetsBase.ACV;
using Globales;
using Traductor;

namespace BaseElementos.Flujos_elementales
{
    internal class CtlFlujoElementalDS:
        FlujoElemental,
        IActualizarItem,
        INotifyPropertyChanged
    {
        /// <summary>
        /// Dataset used to format each value with its type id. npara also passes it when resolving
        /// the unit name, unlike the other unit lookups.
        /// </summary>
        private readonly DatasetACV dsa;
        private CtlFlujoElementalDS(DatasetACV dsa)
        {
            this.dsa = dsa;
        }

        public string dataset => Globales.FlujosElementales.GCFactores.Tabla[IdFlujoElemental].Nombre;
        /// <summary>
        /// When the factor entry has a second unit, a translated suffix is appended after the unit
        /// name; otherwise nothing is added.
        /// </summary>
        public string ncantidad =>
            $"{dsa.GetValor(Cantidad, IdtCantidad)} {Globales.Unidades.GCUnidades.GetNombreUnidad(IduCantidad)}{(!Globales.FlujosElementales.GCFactores.Tabla[IdFlujoElemental].IdUnidad2.HasValue? "": " " + ResC.CadenaV("sf70"))}";
        public string npara =>
            $"{dsa.GetValor(this.CantidadUA, IdtCantidadUA)} {Globales.Unidades.GCUnidades.GetNombreUnidad(dsa, IduCantidadUA)}";
        public string nasignacion =>
            $"{dsa.GetValor(this.Asignacion, IdtAsignacion)} %";
        public string ncoste =>
            $"{dsa.GetValor(this.Coste, IdtCoste)} {Globales.Unidades.GCUnidades.GetNombreUnidad(IduCoste)}";
        /// <summary>
        /// Averages four 3-bit fields of Calidad at bits 0, 3, 6 and 12, leaving bits 9 to 11 out;
        /// e.g. fields 4, 2, 1 and 1 give 8 / 4.0 = 2.0, shown as "2.0".
        /// </summary>
        public string ncalidad => (((Calidad & 0b111) + ((Calidad >> 3) & 0b111) + ((Calidad >> 6) & 0b111) + ((Calidad >> 12) & 0b111)) / 4.0).ToString("F1");

        public string CAS => Globales.FlujosElementales.GCFactores.Tabla[IdFlujoElemental].CAS;
        public string Categoria1 => Globales.FlujosElementales.GCFactores.Tabla[IdFlujoElemental].Categoria1;
        public string Categoria2 => Globales.FlujosElementales.GCFactores.Tabla[IdFlujoElemental].Categoria2;
        public string Categoria3 => Globales.FlujosElementales.GCFactores.Tabla[IdFlujoElemental].Categoria3;
        public string Pais => Globales.FlujosElementales.GCFactores.Tabla[IdFlujoElemental].Pais;
        public string Io => Globales.FlujosElementales.GCFactores.Tabla[IdFlujoElemental].Io;

        #region INPC
        public event PropertyChangedEventHandler? PropertyChanged;
        #endregion

        public void ActualizarItem()
        {
            // GetProperties returns public properties including inherited ones, so one event per
            // name makes bindings re-read both the display strings and the base values.
            foreach (var i in typeof(CtlFlujoElementalDS).GetProperties())
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(i.Name));
        }

        #region Operacions
        /// <summary>
        /// Builds a new object bound to dsa, with each listed member taken from origen.
        /// </summary>
        public static CtlFlujoElementalDS CrearCopia(DatasetACV dsa, FlujoElemental origen) =>
            new(dsa)
            {
                Id = origen.Id,
                Asignacion = origen.Asignacion,
                Calidad = origen.Calidad,
                Cantidad = origen.Cantidad,
                CantidadUA = origen.CantidadUA,
                Coste = origen.Coste,
                Descripcion = origen.Descripcion,
                IdElemento = origen.IdElemento,
                IdEntorno = origen.IdEntorno,
                IdFlujoElemental = origen.IdFlujoElemental,
                IdtAsignacion = origen.IdtAsignacion,
                IdtCantidad = origen.IdtCantidad,
                IdtCantidadUA = origen.IdtCantidadUA,
                IdtCoste = origen.IdtCoste,
                IduCantidad = origen.IduCantidad,
                IduCantidadUA = origen.IduCantidadUA,
                IduCoste = origen.IduCoste,
                Interno = origen.Interno,
                Nombre = origen.Nombre
            };

        public static CtlFlujoElementalDS CrearNueva(DatasetACV dsa)
        {
            // Only IduCantidad is preset; every other member keeps its default.
            return new CtlFlujoElementalDS(dsa)
            {
                IduCantidad = 33
            };
        }
        #endregion
    }
}
