// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.CursorType.
namespace Itjp.Ijcad.EditorInput
{
    public enum CursorType
    {
        NoSpecialCursor = 0,
        Crosshair = 1,
        RectangularCursor = 2,
        RubberBand = 3,
        NotRotated = 4,
        TargetBox = 5
    }
}
