// Stand-in for the CAD library's Teigha.Geometry.Curve2d: base of 2D geometric curves.
using System;

namespace Teigha.Geometry
{
    [Serializable]
    public abstract class Curve2d : IDisposable
    {
        public virtual Point2d StartPoint { get; protected set; }
        public virtual Point2d EndPoint { get; protected set; }

        public void Dispose() { }
    }
}
