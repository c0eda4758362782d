// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.ViewTableRecord: a named view (centre and size of the window shown).
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class ViewTableRecord : SymbolTableRecord
    {
        public Point2d CenterPoint { get; set; }
        public double Height { get; set; } = 1.0;
        public double Width { get; set; } = 1.0;
        public Point3d Target { get; set; }
        public Vector3d ViewDirection { get; set; } = Vector3d.ZAxis;
        public double ViewTwist { get; set; }
    }
}
