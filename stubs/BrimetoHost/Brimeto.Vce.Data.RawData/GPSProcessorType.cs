// Stand-in for Brimeto.Vce.Data.RawData.GPSProcessorType of the host application's SDK: how a GNSS vector was measured and processed.
namespace Brimeto.Vce.Data.RawData
{
    public enum GPSProcessorType
    {
        RTK,
        Kinematic,
        Static,
        QuickStatic
    }
}
