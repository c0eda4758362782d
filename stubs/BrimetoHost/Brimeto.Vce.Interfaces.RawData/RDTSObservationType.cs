// Stand-in for Brimeto.Vce.Interfaces.RawData.RDTSObservationType of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.RawData
{
    /// <summary>The face and kind of a total-station observation.</summary>
    public enum RDTSObservationType
    {
        Normal,
        Reverse,
        MeanTurnedAngle,
        Point
    }
}
