// Stand-in for Brimeto.Vce.ForeignCad.LinearDimension of the host application's SDK: a CAD dimension of the distance between two points,
// its dimension line through its location point. Exploding it makes its lines in a container.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    public class LinearDimension : ViewableEntity
    {
        public LinearDimension(uint serialNumber) : base(serialNumber) { }

        /// <summary>The two measured points.</summary>
        public Point3D DefinitionPoint1 { get; set; }
        public Point3D DefinitionPoint2 { get; set; }
        /// <summary>A point the dimension line passes through.</summary>
        public Point3D LocationPoint { get; set; }
        public Brimeto.Vce.Core.Components.DimensionStyle.ArrowType Arrow1Type { get; set; }
        public Brimeto.Vce.Core.Components.DimensionStyle.ArrowType Arrow2Type { get; set; }

        /// <summary>Makes the dimension's lines (two extension lines and the dimension line, parallel to the measured points through the
        /// location point) in the container, on its layer, and lists their serial numbers; false when the two points coincide.</summary>
        public bool Explode(Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container, List<uint> serialNumbers)
        {
            double dx = DefinitionPoint2.X - DefinitionPoint1.X, dy = DefinitionPoint2.Y - DefinitionPoint1.Y;
            double length = System.Math.Sqrt(dx * dx + dy * dy);
            if (length < 1e-12)
                return false;
            // The location point's offset across the measured line moves both ends onto the dimension line.
            double ox = -dy / length, oy = dx / length;
            double offset = (LocationPoint.X - DefinitionPoint1.X) * ox + (LocationPoint.Y - DefinitionPoint1.Y) * oy;
            var end1 = new Point3D(DefinitionPoint1.X + ox * offset, DefinitionPoint1.Y + oy * offset, DefinitionPoint1.Z);
            var end2 = new Point3D(DefinitionPoint2.X + ox * offset, DefinitionPoint2.Y + oy * offset, DefinitionPoint2.Z);
            foreach (var (from, to) in new[] { (DefinitionPoint1, end1), (DefinitionPoint2, end2), (end1, end2) })
            {
                var line = (Line)Brimeto.Vce.Interfaces.SnapIn.MemberManagementExtensions.Add(container, typeof(Line));
                line.StartPoint = from; line.EndPoint = to; line.Layer = Layer; line.Color = Color;
                serialNumbers.Add(line.SerialNumber);
            }
            return true;
        }
    }
}
