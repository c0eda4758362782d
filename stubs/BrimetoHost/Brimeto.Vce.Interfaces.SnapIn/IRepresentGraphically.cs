// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IRepresentGraphically of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>An entity the views can draw, pick and snap to.</summary>
    public interface IRepresentGraphically : ICanPopulateGraphicsCache
    {
        bool CanTransform { get; }
        bool AllowPicking(IRenderingFilter filter);
        bool IsVisible(IRenderingFilter filter);
        ResultsOfTransform Transform(TransformData transform);
        Point3D[] GetSnapPoints(ICoordinateSystemDefinition csd, SnapMode mode, Point3D pickPoint, Point3D lastPoint);
        Brimeto.Vce.Geometry.PolySeg.PolySeg[] GetIntersectionPolysegs();
        /// <summary>Draws the entity into the bag.</summary>
        void Refresh(Brimeto.Vce.Graphics.IBagControl bag, IRenderingFilter filter, Brimeto.Vce.Graphics.IBlockRenderingContext context);
    }
}
