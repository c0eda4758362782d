// Stand-in for Brimeto.Vce.Data.RawData.RDTSOrientation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>An orientation of a total-station setup: its backsight observations.</summary>
    public class RDTSOrientation : IRDTSOrientation
    {
        public List<RDTSObservation> BacksightObservations { get; } = new List<RDTSObservation>();

        public string TypeID { get; set; } = string.Empty;
        /// <summary>The point of the first backsight (empty when none).</summary>
        public string FirstBackSightPointID => BacksightObservations.Count > 0 ? BacksightObservations[0].PointID ?? string.Empty : string.Empty;

        /// <summary>Adds a backsight observation to the orientation.</summary>
        public void SetBacksightObservation(RDTSObservation observation)
        {
            observation.Orientation = this;
            BacksightObservations.Add(observation);
        }
    }
}
