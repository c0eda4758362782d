// Stand-in for Brimeto.Vce.Interfaces.Client.IStationComputation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Client
{
    public partial interface IStationComputation
    {
        /// <summary>The nearest point of the alignment to a point, with its station and its offset (positive to the right).</summary>
        Brimeto.Vce.Geometry.Point3D FindClosestPoint(Brimeto.Vce.Geometry.Point3D point, out double station, out double offset);
    }
}
