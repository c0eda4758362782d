// Stand-in for Brimeto.Vce.Scanning.FeatureExtraction.ExtractFeatureFromRegion of the host application's scanning
// engine: finds features in a cloud of the project's scan database (its highest and lowest points).
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Scanning.FeatureExtraction
{
    public class ExtractFeatureFromRegion
    {
        /// <summary>The cloud's highest or lowest point, or both (lowest first), each with the serial number of its scan
        /// (0: the stand-in's clouds keep no scans). False when the cloud has no points.</summary>
        public bool FindHighestAndLowestPointFromCloud(IProject project, Guid cloudId, eHighestLowestType type, ref List<(System.Windows.Media.Media3D.Point3D, uint)> outputs)
        {
            var database = ((PointCloudDatabaseIntegration)ScanningWorkflows.Provide(project).Integration).Database;
            var points = new Brimeto.Sde.Cloud(database.GetCloudId(cloudId)).Points;
            if (points.Count == 0)
                return false;
            var lowest = points.Aggregate((a, b) => b.Z < a.Z ? b : a);
            var highest = points.Aggregate((a, b) => b.Z > a.Z ? b : a);
            outputs = outputs ?? new List<(System.Windows.Media.Media3D.Point3D, uint)>();
            if (type != eHighestLowestType.HighestPoint)
                outputs.Add((new System.Windows.Media.Media3D.Point3D(lowest.X, lowest.Y, lowest.Z), 0u));
            if (type != eHighestLowestType.LowestPoint)
                outputs.Add((new System.Windows.Media.Media3D.Point3D(highest.X, highest.Y, highest.Z), 0u));
            return true;
        }
    }
}
