using BaseElementos.Elementos;
using BaseElementos.Totales;
using BaseFuentes.Combo;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using System.Windows.Controls;

using GenEnums = GEnums;

namespace BaseElementos.Residuos;

/// <summary>
/// CMetodosCtlResiduo.
/// </summary>
internal class CMetodosCtlResiduo
    : CtlMetodosComunes<FlujoDatasetDS>
{
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="elPadre">Elemento principal.</param>
    /// <param name="ctl">Control actual.</param>
    /// <param name="lista">Lista.</param>
    /// <param name="cbFFuente">ComboBox filtro fuente.</param>
    /// <param name="cbFCategoria">ComboBox filtro categoria.</param>
    /// <param name="cbFUbicacion">ComboBox filtro ubicacion.</param>
    /// <param name="dpFFecha">DatePicker filtro fecha.</param>
    /// <param name="cbCalidadFlTe">ComboBox filtro CP Flujo tecnosfera.</param>
    /// <param name="cbCalidadFlG">ComboBox filtro CP Flujo genérico.</param>
    /// <param name="cbCalidadFlT">ComboBox filtro CP Flujo tóxico.</param>
    /// <param name="cbCalidadFlI">ComboBox filtro CP Flujo impacto.</param>
    /// <param name="cbFuente">Combo de fuentes.</param>
    /// <param name="ctlTotales">Totales del elemento.</param>
    /// <param name="ctlTotalesSel">Total del elemento seleccionado.</param>
    /// <param name="txtNombre">Nombre.</param>
    /// <param name="txtDescripcion">Descripción.</param>
    /// <param name="txtFDescripcion">Descripción del filtro.</param>
    /// <param name="txtCantidad">Cantidad.</param>
    /// <param name="txtDuracion">Duración.</param>
    /// <param name="txtPara">Para.</param>
    /// <param name="txtProporcion">Proporción.</param>
    /// <param name="txtCoste">Coste.</param>
    /// <param name="cbUnidadCantidad">ComboBox unidad de la cantidad.</param>
    /// <param name="cbUnidad2Cantidad">ComboBox unidad al cuadrado de la cantidad.</param>
    /// <param name="cbUnidadDuracion">ComboBox unidad de la duración.</param>
    /// <param name="cbUnidadPara">ComboBox unidad del para.</param>
    /// <param name="cbUnidadCoste">ComboBox unidad del coste.</param>
    /// <param name="chkFObsoleto">Filtrar los elementos obsoletos.</param>
    /// <param name="chkPor">Por.</param>
    /// <param name="chkInterno">Interno.</param>
    /// <param name="btGuardar">Botón Guardar.</param>
    /// <param name="lblPara">Para.</param>
    /// <param name="panSoloLectura">Panel soloLectura.</param>
    /// <param name="spPor">StackPanel por.</param>
    /// <param name="spAsignacion">StackPanel asignación.</param>
    public CMetodosCtlResiduo(CElemento elPadre
        , UserControl ctl
        , DataGrid lista
        , ComboBox cbFFuente
        , ComboBox cbFCategoria
        , ComboBox cbFUbicacion
        , Calendar dpFFecha
        , ComboBox cbCalidadFlTe
        , ComboBox cbCalidadFlG
        , ComboBox cbCalidadFlT
        , ComboBox cbCalidadFlI
        , ComboFuente cbFuente
        , CtlTotales ctlTotales
        , CtlTotales ctlTotalesSel
        , TextBox txtNombre
        , TextBox txtDescripcion
        , TextBox txtFDescripcion
        , TextBoxNumerico txtCantidad
        , TextBoxNumerico txtDuracion
        , TextBoxNumerico txtPara
        , TextBoxNumerico txtProporcion
        , TextBoxNumerico txtCoste
        , ComboUnidadRefFuente cbUnidadCantidad
        , ComboUnidad cbUnidad2Cantidad
        , ComboUnidadRefUnidad cbUnidadDuracion
        , ComboUnidad cbUnidadPara
        , ComboUnidad cbUnidadCoste
        , CheckBox chkFObsoleto
        , CheckBox chkPor
        , CheckBox chkInterno
        , Button btGuardar
        , TextBlock lblPara
        , GroupBox panSoloLectura
        , StackPanel spPor
        , StackPanel spAsignacion)
        : base(elPadre
            , new ListaObservable<FlujoDatasetDS>(),
            GenEnums.TipoSeccion.Residuo,
            ctl,
            lista,
            cbFFuente,
            cbFCategoria,
            cbFUbicacion,
            dpFFecha,
            cbCalidadFlTe,
            cbCalidadFlG,
            cbCalidadFlT,
            cbCalidadFlI,
            cbFuente,
            ctlTotales,
            ctlTotalesSel,
            txtNombre,
            txtDescripcion,
            txtFDescripcion,
            txtCantidad,
            txtDuracion,
            txtPara,
            txtProporcion,
            txtCoste,
            cbUnidadCantidad,
            cbUnidad2Cantidad,
            cbUnidadDuracion,
            cbUnidadPara,
            cbUnidadCoste,
            chkFObsoleto,
            chkPor,
            chkInterno,
            btGuardar,
            lblPara,
            panSoloLectura,
            spPor,
            spAsignacion)
    {
    }
}
