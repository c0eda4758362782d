// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.TextVerticalMode.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum TextVerticalMode
    {
        TextBase = 0,
        TextBottom = 1,
        TextVerticalMid = 2,
        TextTop = 3
    }
}
