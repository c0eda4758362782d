// Stand-in for Brimeto.Geodetic.Math.RectangularMatrix of the host application's geodetic library: a rows-by-columns matrix
// of doubles that solves an over-determined system in the least-squares sense.
using System;

namespace Brimeto.Geodetic.Math
{
    [Serializable]
    public class RectangularMatrix
    {
        private readonly double[,] values;

        public RectangularMatrix(int rows, int columns) { values = new double[rows, columns]; }

        public int Rows => values.GetLength(0);
        public int Columns => values.GetLength(1);

        public double this[int row, int column]
        {
            get => values[row, column];
            set => values[row, column] = value;
        }

        public void SetAllElementsTo(double value)
        {
            for (int r = 0; r < Rows; r++)
                for (int c = 0; c < Columns; c++)
                    values[r, c] = value;
        }

        /// <summary>The x for which this matrix times x comes nearest the right side (least squares): the normal equations
        /// (A^T A x = A^T b) solved by Gaussian elimination with partial pivoting. Throws where they are singular.</summary>
        public Vector GaussianElimination(Vector rightSide)
        {
            if (rightSide.Count != Rows)
                throw new ArgumentException("The right side has " + rightSide.Count + " elements, the matrix " + Rows + " rows.", nameof(rightSide));
            int n = Columns;
            var a = new double[n, n + 1];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    double sum = 0.0;
                    for (int r = 0; r < Rows; r++) sum += values[r, i] * values[r, j];
                    a[i, j] = sum;
                }
                double b = 0.0;
                for (int r = 0; r < Rows; r++) b += values[r, i] * rightSide[r];
                a[i, n] = b;
            }
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                    if (System.Math.Abs(a[r, col]) > System.Math.Abs(a[pivot, col])) pivot = r;
                if (System.Math.Abs(a[pivot, col]) < 1e-12)
                    throw new ArithmeticException("The system is singular.");
                if (pivot != col)
                    for (int c = col; c <= n; c++) { double t = a[col, c]; a[col, c] = a[pivot, c]; a[pivot, c] = t; }
                for (int r = col + 1; r < n; r++)
                {
                    double f = a[r, col] / a[col, col];
                    for (int c = col; c <= n; c++) a[r, c] -= f * a[col, c];
                }
            }
            var x = new Vector(n);
            for (int i = n - 1; i >= 0; i--)
            {
                double sum = a[i, n];
                for (int j = i + 1; j < n; j++) sum -= a[i, j] * x[j];
                x[i] = sum / a[i, i];
            }
            return x;
        }
    }
}
