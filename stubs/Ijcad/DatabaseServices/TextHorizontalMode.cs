// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.TextHorizontalMode.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum TextHorizontalMode
    {
        TextLeft = 0,
        TextCenter = 1,
        TextRight = 2,
        TextAlign = 3,
        TextMid = 4,
        TextFit = 5
    }
}
