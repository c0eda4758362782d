// Stand-in for the CAD library's Teigha.Geometry.Curve2dCollection: a list of 2D curves.
using System;
using System.Collections.Generic;

namespace Teigha.Geometry
{
    [Serializable]
    public class Curve2dCollection : List<Curve2d>, IDisposable
    {
        public void Dispose() { }
    }
}
