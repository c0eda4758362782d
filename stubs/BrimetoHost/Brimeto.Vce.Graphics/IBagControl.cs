// Stand-in for Brimeto.Vce.Graphics.IBagControl of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Graphics
{
    /// <summary>Where an entity puts its drawing: markers and lines between Begin and End.</summary>
    public interface IBagControl
    {
        EnvironmentCacheType CacheType { get; }
        DisplayPriority Priority { get; set; }
        bool ResolutionDependent { get; set; }
        double VerticalExaggerationFactor { get; }
        void AddPrimitiveProvider(Brimeto.Vce.GE.Base.Node<Brimeto.Vce.Interfaces.GE.PrimitiveProviders.IPrimitiveProvider> provider);
        void Begin();
        void End();
        void IndependentMarker(double x, double y, double z, GraphicMarkerTypes marker, string label, Color labelColor);
        void Polyline(int lineStyle, int argbColor, Point3D[] points, int count, int width);
    
        void Polygon(FillStyle fillStyle, int argbColor, int argbBorderColor, Point3D[] points, int count, byte border_alpha, int divisions_offset, int divisions, int divisions_width);
}
}
