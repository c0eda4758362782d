// Stand-in for Brimeto.Vce.Data.Measure.MeasurePoint of the host application's SDK: a measured point (a position, and
// the scan it was taken from).
using System.Drawing;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.Measure
{
    public class MeasurePoint : MeasureOnPointsBase
    {
        public MeasurePoint(uint serialNumber)
            : base(serialNumber)
        {
        }

        public Point3D Position { get; private set; } = Point3D.Undefined;

        /// <summary>The serial number of the scan the point was taken from (0 for none).</summary>
        public uint SourceSerialNumber { get; private set; }

        public void Measure(string name, uint layer, Color color, Vector3D position, uint sourceSerialNumber)
        {
            Name = name;
            Layer = layer;
            Color = color;
            Position = new Point3D(position.X, position.Y, position.Z);
            SourceSerialNumber = sourceSerialNumber;
        }
    }
}
