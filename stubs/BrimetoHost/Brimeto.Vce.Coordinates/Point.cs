// Stand-in for Brimeto.Vce.Coordinates.Point of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Coordinates;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A survey point member of a project.</summary>
    public class Point : EntityBase, ISurveyPoint
    {
        public Point(uint serialNumber) : base(serialNumber) { }
        public Point3D Position { get; set; } = Point3D.Undefined;
        public string FeatureCode { get; set; } = string.Empty;
    }
}
