// Stand-in for Brimeto.Vce.Alignment.CrackModel.DamageArea of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment.CrackModel
{
    /// <summary>A damaged area outlined on an image.</summary>
    [System.Runtime.InteropServices.Guid("5B1C7C52-3F0E-4C0B-9C6C-2E7E3A1C1002")]
    public class DamageArea : Brimeto.Vce.Alignment.Linestring.Linestring, Brimeto.Vce.Interfaces.Export.I3rdPartyExportSupport
    {
        public DamageArea(uint serialNumber) : base(serialNumber) { }

        /// <summary>The kinds of damage an area is marked with.</summary>
        public enum DamageAreaType
        {
            WaterLeak,
            Lime,
            Abrasion,
            RebarExposure
        }

        /// <summary>How many times the area was marked to be drawn again.</summary>
        public int GraphicsDirtyCount { get; private set; }

        /// <summary>Has the views draw the area again (with the current display settings).</summary>
        public void MarkGraphicsDirty() => GraphicsDirtyCount++;

        /// <summary>The kind of damage the area is marked with.</summary>
        public DamageAreaType DamageTypeArea { get; set; }

        /// <summary>The outline's elements (a line string), in order.</summary>
        public new IList<Brimeto.Vce.Alignment.Linestring.IElement> GetElements() => base.GetElements().ToList();

        public void AddElement(Brimeto.Vce.Alignment.Linestring.IElement element) => AppendElement(element);

        /// <summary>Puts the element in the place of the outline's element of that index and has the area drawn again.</summary>
        public new void ReplaceElementAt(Brimeto.Vce.Alignment.Linestring.IElement element, int index)
        {
            base.ReplaceElementAt(element, index);
            MarkGraphicsDirty();
        }
    
        public Brimeto.Vce.Core.Components.Project MyProject() => GetProject() as Brimeto.Vce.Core.Components.Project;

        /// <summary>The outline's corners, without a last point that repeats the first.</summary>
        private Brimeto.Vce.Geometry.Point3D[] Corners()
        {
            var points = Points;
            if (points.Length > 1 && points[0].X == points[points.Length - 1].X && points[0].Y == points[points.Length - 1].Y)
                Array.Resize(ref points, points.Length - 1);
            return points;
        }

        /// <summary>The mean of the outline's corners (NaN heights count as 0).</summary>
        public Brimeto.Vce.Geometry.Point3D GetCenter()
        {
            var points = Corners();
            if (points.Length == 0)
                return Brimeto.Vce.Geometry.Point3D.Undefined;
            return new Brimeto.Vce.Geometry.Point3D(points.Average(p => p.X), points.Average(p => p.Y), points.Average(p => double.IsNaN(p.Z) ? 0.0 : p.Z));
        }

        /// <summary>The length around the closed outline, in plan.</summary>
        public double GetPerimeter()
        {
            var points = Corners();
            double length = 0;
            for (int i = 0; i < points.Length && points.Length > 1; i++)
            {
                var a = points[i];
                var b = points[(i + 1) % points.Length];
                length += Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
            }
            return length;
        }

        /// <summary>The area inside the outline, in plan.</summary>
        public double GetArea()
        {
            var points = Corners();
            double twice = 0;
            for (int i = 0; i < points.Length; i++)
            {
                var a = points[i];
                var b = points[(i + 1) % points.Length];
                twice += a.X * b.Y - b.X * a.Y;
            }
            return Math.Abs(twice) / 2;
        }
}
}
