// Stand-in for Brimeto.Vce.Interfaces.Coordinates.ISurveyPoint of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.Interfaces.Coordinates
{
    /// <summary>A surveyed point of a project.</summary>
    public interface ISurveyPoint : IPointLocation, Brimeto.Vce.Interfaces.SnapIn.IUnique
    {
        string Name { get; }

        /// <summary>The point's ID (its name).</summary>
        string PointID { get; }
    }
}
