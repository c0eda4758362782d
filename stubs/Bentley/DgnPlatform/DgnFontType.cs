// Stand-in for Bentley.DgnPlatform.DgnFontType of the design application (not available here): the kinds of font a
// design file uses.
namespace Bentley.DgnPlatform
{
    public enum DgnFontType
    {
        None = 0,
        Rsc = 1,
        TrueType = 2,
        Shape = 3,
        Stroke = 4
    }
}
