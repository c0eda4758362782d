// Stand-in for Brimeto.Vce.Alignment.Linestring.Linestring of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Persistence;
using PolySegLine = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Brimeto.Vce.Alignment.Linestring
{
    /// <summary>A line string member: a layer and a horizontal line (and heights on its points).</summary>
    public class Linestring : EntityBase, Brimeto.Vce.Interfaces.SnapIn.IPolyseg
    {
        private PolySegLine line = new PolySegLine();

        public Linestring(uint serialNumber) : base(serialNumber) { }

        public uint Layer { get; set; } = unchecked((uint)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer);
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.White;
        public uint LineStyle { get; set; }
    public byte FillTransparency { get; set; }

        /// <summary>Adds a line's points to the end of this one.</summary>
        public void Append(PolySegLine horizontal, PolySegLine vertical, bool reverse, bool joinToEnd)
        {
            var points = horizontal.ToPoint3DArray();
            if (reverse) Array.Reverse(points);
            line.Add(points);
        }

        public PolySegLine ComputePolySeg() => line.Clone();
        PolySegLine Brimeto.Vce.Interfaces.SnapIn.IHorizontalPolyseg.ComputePolySeg(Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition csd) => ComputePolySeg();
        /// <summary>The profile: station along the line against the points' heights.</summary>
        PolySegLine Brimeto.Vce.Interfaces.SnapIn.IVerticalPolyseg.ComputeVerticalPolySeg()
            => new PolySegLine(line.Nodes().Select(n => new Point3D(n.Station, n.Point.Z)));

        public Point3D[] Points => line.ToPoint3DArray();

    /// <summary>Asks the views to redraw this line.</summary>
    public void MarkGraphicsDirty() => GraphicsDirty = true;

    public bool GraphicsDirty { get; set; }

        /// <summary>Fits a curve through the points; the stand-in keeps the points and returns the first and last as the arc ends.</summary>
        public static void FitSmoothCurve(PolySegLine polyseg, Brimeto.Vce.Geometry.PolySeg.Node.Node startNode, Point3D[] points, ref Point3D firstArcPoint, ref Point3D lastArcPoint, int passes)
        {
            if (points.Length == 0) return;
            firstArcPoint = points[0];
            lastArcPoint = points[points.Length - 1];
        }

        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);
            sink.AddValue("Layer", Layer);
            sink.AddValue("Points", line.ToPoint3DArray().SelectMany(p => new[] { p.X, p.Y, p.Z }).ToArray());
        }

        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);
            Layer = source.GetUInt32("Layer");
            var xyz = (double[])source.GetArray("Points");
            line = new PolySegLine();
            for (int i = 0; i + 2 < xyz.Length; i += 3) line.Add(new Point3D(xyz[i], xyz[i + 1], xyz[i + 2]));
        }
    }
}
