// Stand-in for Brimeto.Vce.Data.GNSSData.ProcessingResults.GNSSProcResultBlock of the host application's SDK: the project's GNSS processing results.
using System.Collections.Generic;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.GNSSData.ProcessingResults
{
    public class GNSSProcResultBlock : EntityBase
    {
        public GNSSProcResultBlock(uint serialNumber) : base(serialNumber) { }

        /// <summary>Every processed vector (occupation solution).</summary>
        public List<IGNSSProcResult> AllOSResults { get; } = new List<IGNSSProcResult>();

        public bool HasResults => AllOSResults.Count > 0;
    }
}
