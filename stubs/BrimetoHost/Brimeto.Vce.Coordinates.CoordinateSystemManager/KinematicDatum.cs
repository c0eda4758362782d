// Stand-in for a record of the time-dependent transformation database of the host application's SDK (Brimeto.Vce.Coordinates.CoordinateSystemManager).
namespace Brimeto.Vce.Coordinates.CoordinateSystemManager
{
    public class KinematicDatum : IKinematicDatum
    {
        public KinematicDatum(string id, string realization, string referenceEpoch)
        {
            ID = id;
            Realization = realization;
            ReferenceEpoch = referenceEpoch;
        }

        public string ID { get; }
        public string Realization { get; }
        public string ReferenceEpoch { get; }
    }
}
