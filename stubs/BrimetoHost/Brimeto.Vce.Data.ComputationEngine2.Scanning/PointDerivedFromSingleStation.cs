// Stand-in for Brimeto.Vce.Data.ComputationEngine2.Scanning.PointDerivedFromSingleStation of the host application's
// computation engine: a point derivation event saying a point was computed from one station's observation.
namespace Brimeto.Vce.Data.ComputationEngine2.Scanning
{
    public class PointDerivedFromSingleStation
    {
        /// <summary>The observation the point was derived from.</summary>
        public object ObsData { get; set; }
    }
}
