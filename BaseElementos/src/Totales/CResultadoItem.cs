namespace BaseElementos.Totales
{
    using GEnums;

    /// <summary>
    /// Clase agrupadora de los resultados
    /// </summary>
    public class CResultadoItem
    {
        /// <summary>
        /// Metodo de calculo de la huella
        /// </summary>
        public Metodos metodo;

        /// <summary>
        /// Tipo de impacto del resultado
        /// </summary>
        public TipoImpacto impacto;

        /// <summary>
        /// Valor del resultado
        /// </summary>
        public double valor;

        /// <summary>
        /// Stores one value for a method and impact category; the enum values are later used
        /// directly as array indexes.
        /// </summary>
        public CResultadoItem(Metodos metodo, TipoImpacto impacto,double valor)
        {
            this.metodo = metodo;
            this.impacto = impacto;
            this.valor = valor;
        }


    }
}
