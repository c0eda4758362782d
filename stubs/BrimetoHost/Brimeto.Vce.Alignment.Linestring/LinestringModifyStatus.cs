// Stand-in for Brimeto.Vce.Alignment.Linestring.LinestringModifyStatus of the host application's SDK: whether a member's line can be written into a line string.
namespace Brimeto.Vce.Alignment.Linestring
{
    public enum LinestringModifyStatus
    {
        Allowed,
        TiltedUcs
    }
}
