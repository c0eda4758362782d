using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.PointCloud;

namespace GARTEBEX.Data.Converter.Dorsatra
{
    public partial class DorsatraDataExporter
    {
        /// <summary>
        /// Writes the points of the given point cloud regions into one LAS file.
        /// </summary>
        private bool PointCloudExport(Project currentProject, string targetPath, IEnumerable<uint> exportTargetSerialCollection)
        {
            var regions = DorsatraDataExporter.FindDesiredEntity(currentProject, exportTargetSerialCollection).OfType<IPointCloudRegion>().ToList();
            return PointCloudLasWriter.Write(currentProject, regions, targetPath, null) && File.Exists(targetPath);
        }
    }
}
