// Stand-in for Brimeto.Vce.Interfaces.SnapIn.MemberCount of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>How many members a selection holds.</summary>
    public enum MemberCount
    {
        Zero = 0,
        One = 1,
        Many = 2,
    }
}
