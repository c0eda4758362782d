// Stand-in for Brimeto.Vce.Interfaces.PointCloud.IPointCloudFilterManager of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IPointCloudFilterManager
    {
            /// <summary>The filters the display applies.</summary>
        System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.PointCloudIntegration.IFilter> DisplayFilterList { get; }
    }
}
