// Stand-in for Brimeto.Vce.Data.RawData.RDTSOrientation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>An orientation of a total-station setup: its backsight observations.</summary>
    public class RDTSOrientation
    {
        public List<RDTSObservation> BacksightObservations { get; } = new List<RDTSObservation>();
    }
}
