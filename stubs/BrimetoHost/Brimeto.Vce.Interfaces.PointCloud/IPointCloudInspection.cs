// Stand-in for Brimeto.Vce.Interfaces.PointCloud.IPointCloudInspection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    /// <summary>A point-cloud inspection result held in a project.</summary>
    public interface IPointCloudInspection
    {
        uint SerialNumber { get; }
    }
}
