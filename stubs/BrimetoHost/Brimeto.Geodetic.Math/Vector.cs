// Stand-in for Brimeto.Geodetic.Math.Vector of the host application's geodetic library: a column of doubles.
using System;

namespace Brimeto.Geodetic.Math
{
    [Serializable]
    public class Vector
    {
        private readonly double[] values;

        public Vector(double[] values) { this.values = (double[])values.Clone(); }

        public int Count => values.Length;

        public double this[int index]
        {
            get => values[index];
            set => values[index] = value;
        }
    
        public Vector(int count) { values = new double[count]; }

        public void SetAllElementsTo(double value)
        {
            for (int i = 0; i < values.Length; i++) values[i] = value;
        }
}
}
