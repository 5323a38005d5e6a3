/*
 * Accumulates footprint results in four 24×130 grids of doubles: one for the total and one for
 * each of three scopes. Each row is the Metodos value cast to byte, and each column is the
 * TipoImpacto value cast to byte. Single items are added into one chosen grid, whole results are
 * added cell by cell, and grids can be scaled by a factor, either fully or for one method row.
 */
namespace BaseElementos.Totales
{
    using GEnums;

    /// <summary>
    /// Clase agrupadora de los resultados
    /// </summary>
    public class CResultado
    {
        /// <summary>
        /// Grids start at zero; an enum value that casts outside rows 0–23 or columns 0–129 raises
        /// IndexOutOfRangeException when used as an index.
        /// </summary>
        private double[,] _total = new double[24, 130];
        private double[,] _alcance1 = new double[24, 130];
        private double[,] _alcance2 = new double[24, 130];
        private double[,] _alcance3 = new double[24, 130];


        
      

        public CResultado()
        {
            
        }




        /// <summary>
        /// Retorna la lista de resultados completa.
        /// </summary>
        /// <returns>Lista de resultados</returns>
        public double[,] Get()
        {
            // Returns the live array, not a copy, so writes made by the caller change this result.
            return this._total;
        }


        /// <summary>
        /// Retorna la lista de resultados del alcance 1.
        /// </summary>
        /// <returns>Lista de resultados</returns>
        public double[,] GetA1()
        {
            return this._alcance1;
        }

        /// <summary>
        /// Retorna la lista de resultados del alcance 2.
        /// </summary>
        /// <returns>Lista de resultados</returns>
        public double[,] GetA2()
        {
            return this._alcance2;
        }

        /// <summary>
        /// Retorna la lista de resultados del alcance 3.
        /// </summary>
        /// <returns>Lista de resultados</returns>
        public double[,] GetA3()
        {
            return this._alcance3;
        }






        /// <summary>
        /// Adds every cell of r into the same cell of all four grids; passing this same instance
        /// doubles every value, and a null r throws.
        /// </summary>
        public void Sumar(CResultado r)
        {
            for (byte i = 0; i < 24; i++)
                for (byte f = 0; f < 130; f++)
                {
                    _total[i, f] += r._total[i, f];
                    _alcance1[i, f] += r._alcance1[i, f];
                    _alcance2[i, f] += r._alcance2[i, f];
                    _alcance3[i, f] += r._alcance3[i, f];
                }
        }

        /// <summary>
        /// Touches only the row of the given method; for example, a metodo that casts to 2 adds r's
        /// cells [2,0] through [2,129].
        /// </summary>
        public void Sumar(CResultado r, Metodos metodo )
        {
            for (byte f = 0; f < 130; f++)
            {
                _total[(byte)metodo, f] += r._total[(byte)metodo, f];
                _alcance1[(byte)metodo, f] += r._alcance1[(byte)metodo, f];
                _alcance2[(byte)metodo, f] += r._alcance2[(byte)metodo, f];
                _alcance3[(byte)metodo, f] += r._alcance3[(byte)metodo, f];
            }
        }

        /// <summary>
        /// An item whose metodo casts to 3 and impacto to 7, with valor 2.5, adds 2.5 to
        /// lista[3,7].
        /// </summary>
        static void SumarEn(ref double[,] lista, CResultadoItem v)
        {
            lista[(byte)v.metodo, (byte)v.impacto] += v.valor;
        }


        /// <summary>
        /// Only the total grid is updated; the three scope grids keep their values.
        /// </summary>
        public void Sumar( CResultadoItem v)
        {
            SumarEn(ref _total, v);
        }

        
        public void SumarA1(CResultadoItem v )
        {
            SumarEn(ref _alcance1, v);
        }


        public void SumarA2(CResultadoItem v)
        {
            SumarEn(ref _alcance2, v);
        }

        public void SumarA3(CResultadoItem v)
        {
            SumarEn(ref _alcance3, v);
        }




        /// <summary>
        /// Utilizado para multiplicar colectos**
        /// </summary>
        /// <param name="v"></param>
        public void MultiplicarPor(double v)
        {
            // A factor of 0 clears all four grids; the byte counters cannot overflow because both
            // limits are below 256.
            for (byte i = 0; i < 24; i++)
                for (byte f = 0; f < 130; f++)
                {
                    _total[i, f] *= v;
                    _alcance1[i, f] *= v;
                    _alcance2[i, f] *= v;
                    _alcance3[i, f] *= v;
                }
        }

        /// <summary>
        /// Scales only the given method's row in each grid, leaving the rows of other methods
        /// unchanged.
        /// </summary>
        public void MultiplicarPor(double v, Metodos metodo)
        {
            for (byte f = 0; f < 130; f++)
            {
                _total[(byte)metodo, f] *= v;
                _alcance1[(byte)metodo, f] *= v;
                _alcance2[(byte)metodo, f] *= v;
                _alcance3[(byte)metodo, f] *= v;
            }
        }

        
    }
}
