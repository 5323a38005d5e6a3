/*
 * Builds FlujoDataset objects that can raise PropertyChanged so bound views can refresh them. The
 * constructor is private, so instances come only from the two static factories: CrearCopia copies
 * values from an existing row and CrearNueva sets only the section type, both returning the object
 * typed as FlujoDataset.
 */
using DataSetsBase.ACV;
using System.ComponentModel;

namespace BaseElementos.Elementos
{
    /// <summary>
    /// FlujoDataset que puede obtener las propiedades enlazadas del CCtlElementosComunes o CCtlFlujosComunes
    /// </summary>
    internal class FlujoDatasetDS: ICCtlModeloComunes, ICtlModeloComunes, IActualizarItem, INotifyPropertyChanged
    {
        /// <summary>
        /// The dataset is passed straight to the base constructor.
        /// </summary>
        private FlujoDatasetDS(DataSetsBase.DatasetACV dsa) : base(dsa)
        {
        }

        /// <summary>
        /// Only the members set in this initializer are carried over from the source; anything else
        /// keeps the value the constructor gives it.
        /// </summary>
        public static FlujoDataset CrearCopia(DataSetsBase.DatasetACV dsa, FlujoDataset origen)
        {
            return new FlujoDatasetDS(dsa)
            {
                Id = origen.Id,
                Asignacion = origen.Asignacion,
                Calidad = origen.Calidad,
                Cantidad = origen.Cantidad,
                Cantidad2 = origen.Cantidad2,
                CantidadUA = origen.CantidadUA,
                Coste = origen.Coste,
                Descripcion = origen.Descripcion,
                IdDataset = origen.IdDataset,
                IdElemento = origen.IdElemento,
                IdEntorno = origen.IdEntorno,
                IdSytaLia = origen.IdSytaLia,
                IdtAsignacion = origen.IdtAsignacion,
                IdtCantidad = origen.IdtCantidad,
                IdtCantidad2 = origen.IdtCantidad2,
                IdtCantidadUA = origen.IdtCantidadUA,
                IdtCoste = origen.IdtCoste,
                IduCantidad = origen.IduCantidad,
                Idu2Cantidad = origen.Idu2Cantidad,
                IduCantidad2 = origen.IduCantidad2,
                IduCantidadUA = origen.IduCantidadUA,
                IduCoste = origen.IduCoste,
                Interno = origen.Interno,
                Nombre = origen.Nombre,
                Tipo = origen.Tipo,
            };
        }

        /// <summary>
        /// Only Tipo is set; every other member keeps its default.
        /// </summary>
        public static FlujoDataset CrearNueva(DataSetsBase.DatasetACV dsa, GEnums.TipoSeccion tipo)
        {
            return new FlujoDatasetDS(dsa)
            {
                Tipo = tipo
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises one notification per public property found by reflection on this type, so every
        /// bound value is read again; with no subscribers nothing happens.
        /// </summary>
        public void ActualizarItem()
        {
            foreach (var item in typeof(FlujoDatasetDS).GetProperties())
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(item.Name));
            }
        }
    }
}
