// Stand-in for Brimeto.Vce.Graphics.RecordingBag of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Graphics
{
    /// <summary>A bag that keeps what was drawn into it, in order.</summary>
    public class RecordingBag : IBagControl
    {
        public RecordingBag(EnvironmentCacheType cacheType = EnvironmentCacheType.Dynamic) { CacheType = cacheType; }

        public EnvironmentCacheType CacheType { get; }
        public DisplayPriority Priority { get; set; }
        public bool ResolutionDependent { get; set; }
        public double VerticalExaggerationFactor { get; set; } = 1.0;
        public List<Brimeto.Vce.Interfaces.GE.PrimitiveProviders.IPrimitiveProvider> Providers { get; } = new List<Brimeto.Vce.Interfaces.GE.PrimitiveProviders.IPrimitiveProvider>();
        public void AddPrimitiveProvider(Brimeto.Vce.GE.Base.Node<Brimeto.Vce.Interfaces.GE.PrimitiveProviders.IPrimitiveProvider> provider) => Providers.Add(provider.Value);
        public bool Open { get; private set; }
        public List<(Point3D Position, GraphicMarkerTypes Marker, string Label, Color LabelColor)> Markers { get; } = new List<(Point3D, GraphicMarkerTypes, string, Color)>();
        public List<(int ArgbColor, Point3D[] Points)> Polylines { get; } = new List<(int, Point3D[])>();

        public void Begin() => Open = true;
        public void End() => Open = false;
        public void IndependentMarker(double x, double y, double z, GraphicMarkerTypes marker, string label, Color labelColor)
            => Markers.Add((new Point3D(x, y, z), marker, label, labelColor));
        public void Polyline(int lineStyle, int argbColor, Point3D[] points, int count, int width)
            => Polylines.Add((argbColor, points.Take(count).ToArray()));
    
        public List<(int ArgbColor, int ArgbBorderColor, Point3D[] Points)> Polygons { get; } = new List<(int, int, Point3D[])>();
        public void Polygon(FillStyle fillStyle, int argbColor, int argbBorderColor, Point3D[] points, int count, byte border_alpha, int divisions_offset, int divisions, int divisions_width)
            => Polygons.Add((argbColor, argbBorderColor, points.Take(count).ToArray()));
}
}
