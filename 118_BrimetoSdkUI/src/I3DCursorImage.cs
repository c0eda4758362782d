/*
 * Gives a cursor image's bytes for a screen rectangle and passes out its size, placement, rotation
 * and flip separately.
 */
using System.Drawing;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    public interface I3DCursorImage
    {
        byte[] GetCursorImage(Point lowerLeft, Point upperRight, out double imageRotation, out Point3D Position, out int width, out int height, out uint serialNumber, out double offsetX, out double offsetY, out bool flipped);
    }
}
