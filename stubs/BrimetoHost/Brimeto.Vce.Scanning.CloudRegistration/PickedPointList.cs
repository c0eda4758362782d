// Stand-in for Brimeto.Vce.Scanning.CloudRegistration.PickedPointList of the host application's registration engine: the
// points picked in one set of scans, in pair order.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Scanning.CloudRegistration
{
    public class PickedPointList
    {
        /// <summary>The picked points' coordinates.</summary>
        public List<Point3D> CoordinateList { get; } = new List<Point3D>();
    }
}
