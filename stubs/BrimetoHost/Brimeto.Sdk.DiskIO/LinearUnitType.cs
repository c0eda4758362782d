// Stand-in for Brimeto.Sdk.DiskIO.LinearUnitType of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.DiskIO
{
    /// <summary>The length unit a file is written in.</summary>
    public enum LinearUnitType
    {
    }
}
