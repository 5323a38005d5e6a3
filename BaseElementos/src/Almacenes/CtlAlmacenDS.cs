/*
 * List-row model for storage flows. The constructor is private, so CrearCopia and CrearNueva are
 * the only ways to build one, and both attach an Almacen record in AlmacenFK. ActualizarItem
 * raises PropertyChanged for every public property, so bound views refresh a whole row at once.
 */
using DataSetsBase;
using DataSetsBase.ACV;
using System.ComponentModel;
using System.Reflection;

#nullable disable

namespace BaseElementos.Almacenes
{
    internal class CtlAlmacenDS : ICCtlModeloComunes, ICtlModeloComunes, IActualizarItem, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void ActualizarItem()
        {
            // Reflection also returns inherited public properties, so each one gets a change
            // notification.
            foreach (PropertyInfo item in typeof(CtlAlmacenDS).GetProperties())
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(item.Name));
            }
        }

        private CtlAlmacenDS(DatasetACV dsa) : base(dsa)
        {
        }

        /// <summary>
        /// Copies the flow fields one by one and gives the copy a new Almacen, so editing the
        /// copy's storage record leaves origen's alone. origen.AlmacenFK must not be null.
        /// </summary>
        public static FlujoDataset CrearCopia(DatasetACV dsa, FlujoDataset origen)
        {
            return new CtlAlmacenDS(dsa)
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

                AlmacenFK = new Almacen()
                {
                    Id = origen.Id,
                    IdElemento = origen.IdElemento,
                    IdEntorno = origen.IdEntorno,
                    EnProducto = origen.AlmacenFK.EnProducto,
                }
            };
        }

        /// <summary>
        /// The tipo argument is ignored: the new row is always a storage flow with an empty
        /// Almacen.
        /// </summary>
        public static FlujoDataset CrearNueva(DatasetACV dsa, GEnums.TipoSeccion tipo)
        {
            return new CtlAlmacenDS(dsa)
            {
                Tipo = GEnums.TipoSeccion.Almacen,
                AlmacenFK = new Almacen()
            };
        }
    }
}
