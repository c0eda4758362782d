// Stand-in for Brimeto.Vce.Alignment.Linestring.LinestringPoint of the host application's SDK: a point element of a line string.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Common;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class LinestringPoint : ILocation, IElement
    {
        private readonly Point3D position;

        public LinestringPoint(Point3D position)
        {
            this.position = position;
        }

        public Point3D GetPosition() => position;
    }
}
