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
    }
}
