// Stand-in for Brimeto.Vce.Scanning.Colors of the host application's scanning engine: its colour set, which the point
// extraction panel imports under this name (no member of it is called).
namespace Brimeto.Vce.Scanning
{
    public static class Colors
    {
    }
}
