// Stand-in for Brimeto.Sdk.Construction.Utility of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.Construction
{
    /// <summary>Construction helpers of the SDK.</summary>
    public class Utility
    {
    }
}
