// Stand-in for the host SDK's cloud helpers (Brimeto.Vce.Interfaces.PointCloud): the cloud of the points of several stored clouds.
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public static class CloudIdExtensions
    {
        /// <summary>One cloud of the points of all the stored clouds (the stand-in keeps no display filters, so none is applied).</summary>
        public static Brimeto.Sde.Cloud ToCloud(this IEnumerable<Brimeto.Sde.CloudId> ids, Brimeto.Sde.SdePointSource source, IEnumerable<Brimeto.Vce.Interfaces.PointCloudIntegration.IFilter> displayFilters)
            => new Brimeto.Sde.Cloud(ids.Cast<Brimeto.Sde.SdeObject>());
    }
}
