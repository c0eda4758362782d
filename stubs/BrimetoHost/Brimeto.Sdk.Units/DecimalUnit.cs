// Stand-in for Brimeto.Sdk.Units.DecimalUnit of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.Units
{
    /// <summary>A plain decimal unit.</summary>
    public class DecimalUnit
    {
    }
}
