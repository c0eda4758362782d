// Stand-in for Brimeto.Vce.Interfaces.RawData.RDTSPositionType of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.RawData
{
    /// <summary>How a total station's setup was positioned.</summary>
    public enum RDTSPositionType
    {
        KnownPoint,
        ResectionOneCoordinate,
        Resection,
        Helmert,
        Observed,
        NonSevered,
        /// <summary>Set up on a point whose position is controlled (known from elsewhere).</summary>
        ControlledSetup
    }
}
