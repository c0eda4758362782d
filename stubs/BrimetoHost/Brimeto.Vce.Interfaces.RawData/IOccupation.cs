// Stand-in for Brimeto.Vce.Interfaces.RawData.IOccupation of the host application's SDK: a receiver's occupation of a point over a time span.
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.RawData
{
    public interface IOccupation : ISurveyState
    {
        uint SerialNumber { get; }
        /// <summary>Whether the occupation is used (a disabled one is a mere marker).</summary>
        EObsStatus State { get; }
        /// <summary>The point occupied.</summary>
        Brimeto.Vce.Interfaces.Coordinates.ISurveyPoint Point { get; }
        GPSTime StartTime { get; }
        GPSTime EndTime { get; }
    }
}
