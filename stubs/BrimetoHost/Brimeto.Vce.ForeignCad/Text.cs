// Stand-in for Brimeto.Vce.ForeignCad.Text of the host application's SDK: a single-line CAD text.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    public class Text : ViewEntityWithExtrusion
    {
        public Text(uint serialNumber) : base(serialNumber) { }

        public Point3D Point0 { get; set; }
        public double Height { get; set; } = 1.0;
        public double Rotation { get; set; }
        public string TextString { get; set; } = string.Empty;

        /// <summary>The outline of the text's box (its width guessed from its characters at its height), in its own axes.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg[] GetIntersectionPolysegs()
        {
            double width = (TextString ?? string.Empty).Length * Height;
            double c = System.Math.Cos(Rotation), s = System.Math.Sin(Rotation);
            var box = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            foreach (var (x, y) in new[] { (0.0, 0.0), (width, 0.0), (width, Height), (0.0, Height), (0.0, 0.0) })
                box.Add(new Point3D(Point0.X + x * c - y * s, Point0.Y + x * s + y * c, Point0.Z));
            return new[] { box };
        }
    }
}
