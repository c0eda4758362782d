// Stand-in for Brimeto.Vce.Data.Construction.Boundary of the host application's SDK: a boundary outline kept as polyline nodes, or a corridor along an alignment.
using System.Linq;

namespace Brimeto.Vce.Data.Construction
{
    public class Boundary : Brimeto.Vce.ForeignCad.PolyLine
    {
        public Boundary(uint serialNumber) : base(serialNumber) { }

        public BoundaryType TypeBoundary { get; set; }
        public SectionType SectionType { get; set; }
        public BoundaryClassification Classification { get; set; }
        public System.Drawing.Color FillColor { get; set; }
        public string SecurityID { get; set; } = string.Empty;
        public int Weight { get; set; }
        public uint AlignmentSerialNumber { get; set; }
        public double WidthLeft { get; set; }
        public double WidthRight { get; set; }
        public bool LimitByStation { get; set; }
        public double BeginDistance { get; set; }
        public double EndDistance { get; set; }

        /// <summary>The outline through the nodes, closed (arcs of the nodes' bulges are not followed).</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg()
        {
            var line = new Brimeto.Vce.Geometry.PolySeg.PolySeg(Nodes.Select(n => new Brimeto.Vce.Geometry.Point3D(n.X, n.Y, n.Z)));
            if (Nodes.Count > 2 && !line.IsClosed)
                line.Add(line.BeginPoint);
            return line;
        }

        /// <summary>The short name of a boundary type, as shown to the user.</summary>
        public static string BoundaryTypeShortDescription(BoundaryType type) => type.ToString();

        /// <summary>The name of a section type, as shown to the user.</summary>
        public static string SectionTypeDescription(SectionType type) => type.ToString();
    }
}
