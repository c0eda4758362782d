// Stand-in for Brimeto.Vce.Scanning.Filtering.FilteredCloudIds of the host application's SDK: the two clouds a fence filter splits a cloud into.
using System;

namespace Brimeto.Vce.Scanning.Filtering
{
    public class FilteredCloudIds
    {
        /// <summary>The database id of the points the filter left out.</summary>
        public Guid ExcludedByFilterCloudId { get; set; }

        /// <summary>The database id of the points the filter kept.</summary>
        public Guid IncludedByFilterCloudId { get; set; }
    }
}
