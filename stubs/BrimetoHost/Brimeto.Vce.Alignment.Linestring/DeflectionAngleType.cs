// Stand-in for Brimeto.Vce.Alignment.Linestring.DeflectionAngleType of the host application's SDK: what a deflection straight's angle is measured from.
namespace Brimeto.Vce.Alignment.Linestring
{
    public enum DeflectionAngleType
    {
        /// <summary>From the direction of the element before (ahead).</summary>
        Foresight,
        /// <summary>From the direction back along the element before.</summary>
        Backsight,
        /// <summary>A bearing (from north).</summary>
        Bearing
    }
}
