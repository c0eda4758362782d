// Stand-in for the CAD library's Teigha.DatabaseServices.TextHorizontalMode.
namespace Teigha.DatabaseServices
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
