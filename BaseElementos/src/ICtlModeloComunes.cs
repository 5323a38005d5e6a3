/*
 * Requires each row model type to provide static factories: one that copies a flow and one that
 * creates an empty flow for a section type.
 */
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;

#nullable disable

namespace BaseElementos
{
    internal interface ICtlModeloComunes
    {
        static abstract FlujoDataset CrearCopia(DatasetACV dsa, FlujoDataset origen);
        static abstract FlujoDataset CrearNueva(DatasetACV dsa, TipoSeccion tipo);
    }
}
