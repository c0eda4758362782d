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

        /// <summary>The offset from the picked member (by serial number) to the coordinate: none where nothing was picked or
        /// the member is no point (the coordinate stands alone).</summary>
        public static Vector3D CalculateOffset(Brimeto.Vce.Interfaces.Client.IProject project, Point3D coordinate, uint pickedSerial)
        {
            var point = pickedSerial == 0 ? null : project?.Concordance.Lookup(pickedSerial) as Brimeto.Vce.Coordinates.Point;
            if (point == null || coordinate.IsUndefined)
                return new Vector3D(0, 0, 0);
            var position = point.Position;
            return new Vector3D(coordinate.X - position.X, coordinate.Y - position.Y, coordinate.Z - position.Z);
        }
    }
}
