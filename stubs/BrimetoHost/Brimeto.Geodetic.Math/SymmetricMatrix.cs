// Stand-in for Brimeto.Geodetic.Math.SymmetricMatrix of the host application's geodetic library: a square matrix equal to its transpose (covariances).
using System;

namespace Brimeto.Geodetic.Math
{
    [Serializable]
    public class SymmetricMatrix : Matrix
    {
        public SymmetricMatrix(int size) : base(size, size) { }

        public int Size => Rows;

        /// <summary>Sets a value and its mirror across the diagonal.</summary>
        public void SetSymmetric(int row, int column, double value)
        {
            Set(row, column, value);
            Set(column, row, value);
        }

        /// <summary>The symmetric matrix whose lower triangle (diagonal included) is that of the square matrix given.</summary>
        public static SymmetricMatrix LowerTriangleToSymmetricMatrix(Matrix lower)
        {
            if (lower.Rows != lower.Columns)
                throw new ArgumentException("The matrix is not square.");
            var result = new SymmetricMatrix(lower.Rows);
            for (int r = 0; r < lower.Rows; r++)
                for (int c = 0; c <= r; c++)
                    result.SetSymmetric(r, c, lower.Get(r, c));
            return result;
        }

        /// <summary>J·this·Jᵀ: the covariance propagated through the linear map J.</summary>
        public SymmetricMatrix Propagate(double[,] j)
        {
            int n = j.GetLength(0), m = j.GetLength(1);
            if (m != Size)
                throw new ArgumentException("The map does not fit the matrix.");
            var result = new SymmetricMatrix(n);
            for (int r = 0; r < n; r++)
                for (int c = 0; c <= r; c++)
                {
                    double sum = 0;
                    for (int a = 0; a < m; a++)
                        for (int b = 0; b < m; b++)
                            sum += j[r, a] * Get(a, b) * j[c, b];
                    result.SetSymmetric(r, c, sum);
                }
            return result;
        }
    }
}
