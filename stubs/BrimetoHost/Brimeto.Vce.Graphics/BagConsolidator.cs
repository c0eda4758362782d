// Stand-in for Brimeto.Vce.Graphics.BagConsolidator of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Graphics
{
    /// <summary>Passes drawing on to a bag through a transform.</summary>
    public class BagConsolidator : IBagControl
    {
        private readonly IBagControl bag;
        private readonly Matrix4D transform;

        public BagConsolidator(IBagControl bag, Matrix4D transform, IQueryTextMetrics textMetrics) { this.bag = bag; this.transform = transform; }

        public EnvironmentCacheType CacheType => bag.CacheType;
        public DisplayPriority Priority { get => bag.Priority; set => bag.Priority = value; }
        public bool ResolutionDependent { get; set; }
        public double VerticalExaggerationFactor => bag.VerticalExaggerationFactor;
        public void Begin() { }
        public void End() { }
        public void IndependentMarker(double x, double y, double z, GraphicMarkerTypes marker, string label, Color labelColor)
        {
            var p = transform.Transform(new Point3D(x, y, z));
            bag.IndependentMarker(p.X, p.Y, p.Z, marker, label, labelColor);
        }
        public void Polyline(int lineStyle, int argbColor, Point3D[] points, int count, int width)
            => bag.Polyline(lineStyle, argbColor, points.Take(count).Select(transform.Transform).ToArray(), count, width);
        public void AddPrimitiveProvider(Brimeto.Vce.GE.Base.Node<Brimeto.Vce.Interfaces.GE.PrimitiveProviders.IPrimitiveProvider> provider) => bag.AddPrimitiveProvider(provider);
    
        public void Polygon(FillStyle fillStyle, int argbColor, int argbBorderColor, Point3D[] points, int count, byte border_alpha, int divisions_offset, int divisions, int divisions_width)
            => bag.Polygon(fillStyle, argbColor, argbBorderColor, points.Take(count).Select(transform.Transform).ToArray(), count, border_alpha, divisions_offset, divisions, divisions_width);
}
}
