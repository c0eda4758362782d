// Stand-in for Brimeto.Sdk.Units.VolUnit of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.Units
{
    /// <summary>A volume unit.</summary>
    public class VolUnit
    {
    }
}
