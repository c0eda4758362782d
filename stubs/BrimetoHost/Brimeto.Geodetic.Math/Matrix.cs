// Stand-in for Brimeto.Geodetic.Math.Matrix of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>A dense matrix of doubles (rows by columns).</summary>
    [Serializable]
    public class Matrix
    {
        private readonly double[,] values;

        public Matrix(int rows, int columns) { values = new double[rows, columns]; }

        public int Rows => values.GetLength(0);
        public int Columns => values.GetLength(1);

        public double Get(int row, int column) => values[row, column];
        public void Set(int row, int column, double value) => values[row, column] = value;

        public double this[int row, int column]
        {
            get => values[row, column];
            set => values[row, column] = value;
        }

        /// <summary>The rows firstRow..lastRow and columns firstColumn..lastColumn (inclusive) as a new matrix.</summary>
        public Matrix SubMatrix(int firstRow, int lastRow, int firstColumn, int lastColumn)
        {
            if (lastRow < firstRow || lastColumn < firstColumn || lastRow >= Rows || lastColumn >= Columns)
                throw new ArgumentOutOfRangeException(nameof(lastRow), "The range is not inside the matrix.");
            var result = new Matrix(lastRow - firstRow + 1, lastColumn - firstColumn + 1);
            for (int r = firstRow; r <= lastRow; r++)
                for (int c = firstColumn; c <= lastColumn; c++)
                    result.values[r - firstRow, c - firstColumn] = values[r, c];
            return result;
        }
    }
}
