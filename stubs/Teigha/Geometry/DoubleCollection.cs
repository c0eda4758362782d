// Stand-in for the CAD library's Teigha.Geometry.DoubleCollection: a list of numbers.
using System;
using System.Collections.Generic;

namespace Teigha.Geometry
{
    [Serializable]
    public class DoubleCollection : List<double>, IDisposable
    {
        public void Dispose() { }
    }
}
