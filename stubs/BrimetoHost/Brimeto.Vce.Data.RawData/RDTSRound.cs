// Stand-in for Brimeto.Vce.Data.RawData.RDTSRound of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A round of total-station observations.</summary>
    public class RDTSRound : EntityBase
    {
        public RDTSRound(uint serialNumber) : base(serialNumber) { }
    }
}
