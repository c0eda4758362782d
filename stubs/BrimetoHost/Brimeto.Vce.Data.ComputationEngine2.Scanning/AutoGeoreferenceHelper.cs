// Stand-in for Brimeto.Vce.Data.ComputationEngine2.Scanning.AutoGeoreferenceHelper of the host application's computation
// engine, which is not here: plain, the project has no point derivation events and no automatic point pairs.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.ComputationEngine2.Scanning
{
    public static class AutoGeoreferenceHelper
    {
        /// <summary>How each point (by serial number) was derived: the engine is not here, so none is.</summary>
        public static Dictionary<uint, List<object>> GetPointDerivationEvents(IProject project) => new Dictionary<uint, List<object>>();

        /// <summary>The point pairs (scan position, name, control position) the automatic target search found: none.</summary>
        public static List<Tuple<Point3D, string, Point3D>> GeneratePointPairs(IProject project, IEnumerable<PointCloudStation> stations)
            => new List<Tuple<Point3D, string, Point3D>>();
    }
}
