// Stand-in for the CAD system's Itjp.Ijcad.Colors.ColorMethod.
namespace Itjp.Ijcad.Colors
{
    public enum ColorMethod
    {
        ByLayer = 192,
        ByBlock = 193,
        ByColor = 194,
        ByAci = 195,
        Foreground = 197,
        None = 200
    }
}
