/*
 * Declares, within partial CModificarBD, a byte-backed enumeration of table identifiers.
 */
namespace V3aV4
{
    internal partial class CModificarBD
    {
        private void Fase7()
        {
            
        }




        /// <summary>
        /// Members are numbered from zero in declaration order, so inserting or reordering one
        /// shifts the byte value of every later member.
        /// </summary>
        public enum Tablas : byte
        {
            ALMACEN,
            COMBUSTIBLE,
            ENERGIA,
            MATERIAPRIMA,
            RESIDUO,
            SERVICIO,
            USOTERRENO,
            VEHICULO,
            /// <summary>
            /// GENERALES
            /// </summary>


            ECOINVENT,
            ECOINVENT_CATEGORIA,
            FANTASMA
        }
    }
}
