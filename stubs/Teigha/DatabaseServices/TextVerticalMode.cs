// Stand-in for the CAD library's Teigha.DatabaseServices.TextVerticalMode.
namespace Teigha.DatabaseServices
{
    public enum TextVerticalMode
    {
        TextBase = 0,
        TextBottom = 1,
        TextVerticalMid = 2,
        TextTop = 3
    }
}
