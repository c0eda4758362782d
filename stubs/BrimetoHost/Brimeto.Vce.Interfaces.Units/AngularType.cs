// Stand-in for Brimeto.Vce.Interfaces.Units.AngularType of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>Angle units (the project stores radians).</summary>
    public enum AngularType
    {
        None = 0,
        Radians,
        Decimals,
        DMS,
        DDD_MM_SS,
        Gons,
        Display,
        Angle,
        DecimalDegrees,
        Default,
        Deg,
        Degrees,
        Rad,
        DecimalDegree,
        /// <summary>The project's own unit, radians.</summary>
        Normal,
        Degre
    }
}
