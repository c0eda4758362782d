// Stand-in for Brimeto.Vce.Data.Construction.Takeoff.MSILibrary of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Takeoff
{
    /// <summary>The material and site improvement library.</summary>
    public class MSILibrary
    {
    }
}
