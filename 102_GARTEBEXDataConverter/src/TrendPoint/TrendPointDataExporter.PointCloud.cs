using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.PointCloud;

namespace GARTEBEX.Data.Converter.TrendPoint
{
    public partial class TrendPointDataExporter
    {
        /// <summary>
        /// Writes the points of the given point cloud regions into one LAS file.
        /// </summary>
        private bool ExportPointCloud(Project project, string outputFile, IEnumerable<uint> pointCloudIds, string initialPrompt)
        {
            this.description = initialPrompt;
            var regions = GetSnapIns(project, pointCloudIds).OfType<IPointCloudRegion>().ToList();
            bool result = PointCloudLasWriter.Write(project, regions, outputFile, this.SetProgressValue);
            this.SetProgressValue(100);
            return result && File.Exists(outputFile);
        }
    }
}
