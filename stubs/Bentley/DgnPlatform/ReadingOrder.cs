// Stand-in for Bentley.DgnPlatform.ReadingOrder of the design application (not available here): the direction text
// is read in.
namespace Bentley.DgnPlatform
{
    public enum ReadingOrder
    {
        LEFT_TO_RIGHT = 0,
        RIGHT_TO_LEFT = 1,
        VERTICAL = 2
    }
}
