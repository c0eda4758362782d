// Stand-in for the CAD library's Teigha.DatabaseServices.AttachmentPoint: text justification.
namespace Teigha.DatabaseServices
{
    public enum AttachmentPoint
    {
        BaseLeft = 0,
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 3,
        MiddleLeft = 4,
        MiddleCenter = 5,
        MiddleRight = 6,
        BottomLeft = 7,
        BottomCenter = 8,
        BottomRight = 9,
        BaseAlign = 12,
        BaseCenter = 13,
        BaseFit = 14,
        BaseMid = 15,
        BaseRight = 16
    }
}
