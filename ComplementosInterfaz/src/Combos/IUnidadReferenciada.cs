namespace ComplementosInterfaz.Combos
{
    /// <summary>
    /// Implemented by controls that expose a unit someone else refers to and announce when it
    /// changes.
    /// </summary>
    interface IUnidadReferenciada
    {
        /// <summary>
        /// El cambio de valor de la unidad referenciada
        /// </summary>
        public event EventHandler SeleccionCambiada;

        /// <param name="unidad2">False es para la unidad de 
        /// referencia en GUITextBoxCombo</param>
        public short GetPara(bool unidad2);
    }
}
