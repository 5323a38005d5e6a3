// Stand-in for Accord.NET's Accord.Math, written for Aire: only Matrix.Inverse, which
// BDFuentes.Bucles (CBucles) uses to solve the loops between datasets.
namespace Accord.Math
{
    public static class Matrix
    {
        /// <summary>
        /// Inverse of a square matrix by Gauss-Jordan elimination with partial pivoting. The
        /// matrix given is left as it is. A singular matrix has no inverse and throws.
        /// </summary>
        public static double[,] Inverse(this double[,] matrix)
        {
            int n = matrix.GetLength(0);
            if (matrix.GetLength(1) != n)
                throw new ArgumentException("Matrix must be square.", nameof(matrix));

            double[,] a = (double[,])matrix.Clone();
            double[,] inv = new double[n, n];
            double escala = 0;
            for (int i = 0; i < n; i++)
            {
                inv[i, i] = 1;
                for (int j = 0; j < n; j++)
                    escala = System.Math.Max(escala, System.Math.Abs(a[i, j]));
            }
            // A pivot this small next to the largest entry is rounding noise: the matrix is singular.
            double tolerancia = escala * n * (double.BitIncrement(1.0) - 1.0);

            for (int col = 0; col < n; col++)
            {
                int piv = col;
                for (int i = col + 1; i < n; i++)
                    if (System.Math.Abs(a[i, col]) > System.Math.Abs(a[piv, col]))
                        piv = i;
                if (!(System.Math.Abs(a[piv, col]) > tolerancia))
                    throw new InvalidOperationException("Matrix is singular.");

                if (piv != col)
                    for (int j = 0; j < n; j++)
                    {
                        (a[col, j], a[piv, j]) = (a[piv, j], a[col, j]);
                        (inv[col, j], inv[piv, j]) = (inv[piv, j], inv[col, j]);
                    }

                double p = a[col, col];
                for (int j = 0; j < n; j++)
                {
                    a[col, j] /= p;
                    inv[col, j] /= p;
                }

                for (int i = 0; i < n; i++)
                {
                    if (i == col || a[i, col] == 0)
                        continue;
                    double f = a[i, col];
                    for (int j = 0; j < n; j++)
                    {
                        a[i, j] -= f * a[col, j];
                        inv[i, j] -= f * inv[col, j];
                    }
                }
            }
            return inv;
        }
    }
}
