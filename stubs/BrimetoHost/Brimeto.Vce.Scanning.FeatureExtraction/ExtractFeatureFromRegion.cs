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

        /// <summary>The vertical clearance from a picked location: among the cloud's points within half a metre of the segment
        /// from the location along the extraction vector, the one nearest the location (with its scan's serial number, 0: the
        /// stand-in's clouds keep no scans). False when no point lies along the segment.</summary>
        public bool FindVerticalClearancePointFromCloud(IProject project, Guid cloudId, System.Windows.Media.Media3D.Point3D location, System.Windows.Media.Media3D.Vector3D extraction, out (System.Windows.Media.Media3D.Point3D pt, uint serial) result)
        {
            const double radius = 0.5;
            result = default((System.Windows.Media.Media3D.Point3D, uint));
            double ex = extraction.X, ey = extraction.Y, ez = extraction.Z;
            double length = Math.Sqrt(ex * ex + ey * ey + ez * ez);
            if (length == 0)
                return false;
            ex /= length; ey /= length; ez /= length;
            var database = ((PointCloudDatabaseIntegration)ScanningWorkflows.Provide(project).Integration).Database;
            double best = double.MaxValue;
            foreach (var p in new Brimeto.Sde.Cloud(database.GetCloudId(cloudId)).Points)
            {
                double dx = p.X - location.X, dy = p.Y - location.Y, dz = p.Z - location.Z;
                double along = dx * ex + dy * ey + dz * ez;
                if (along <= 0 || along > length || along >= best)
                    continue;
                double ox = dx - along * ex, oy = dy - along * ey, oz = dz - along * ez;
                if (Math.Sqrt(ox * ox + oy * oy + oz * oz) > radius)
                    continue;
                best = along;
                result = (new System.Windows.Media.Media3D.Point3D(p.X, p.Y, p.Z), 0u);
            }
            return best < double.MaxValue;
        }
    }
}
