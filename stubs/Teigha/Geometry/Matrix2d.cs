// Stand-in for the CAD library's Teigha.Geometry.Matrix2d: a 3x3 matrix acting on 2D points and vectors.
using System;
using System.Collections.Generic;

namespace Teigha.Geometry
{
    /// <summary>
    /// A class here, so unlike the library's struct it can be null.
    /// </summary>
    [Serializable]
    public class Matrix2d
    {
        private readonly double[] _m;
        public Matrix2d(double[] values)
        {
            if (values == null || values.Length != 9) throw new ArgumentException("a 2D matrix needs nine values");
            _m = (double[])values.Clone();
        }
        public double this[int row, int column] => _m[row * 3 + column];
        public double GetDeterminant()
            => _m[0] * (_m[4] * _m[8] - _m[5] * _m[7]) - _m[1] * (_m[3] * _m[8] - _m[5] * _m[6]) + _m[2] * (_m[3] * _m[7] - _m[4] * _m[6]);
        public Matrix2d Inverse()
        {
            var d = GetDeterminant();
            if (d == 0) throw new InvalidOperationException("the matrix is singular");
            var m = _m;
            return new Matrix2d(new[]
            {
                (m[4] * m[8] - m[5] * m[7]) / d, (m[2] * m[7] - m[1] * m[8]) / d, (m[1] * m[5] - m[2] * m[4]) / d,
                (m[5] * m[6] - m[3] * m[8]) / d, (m[0] * m[8] - m[2] * m[6]) / d, (m[2] * m[3] - m[0] * m[5]) / d,
                (m[3] * m[7] - m[4] * m[6]) / d, (m[1] * m[6] - m[0] * m[7]) / d, (m[0] * m[4] - m[1] * m[3]) / d,
            });
        }
    }
}
