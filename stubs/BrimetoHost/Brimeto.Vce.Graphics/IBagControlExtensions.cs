// Stand-in for the host SDK's drawing helpers of a graphics bag (Brimeto.Vce.Graphics): a marker with its own colour,
// size and label justification, drawn through the bag's plain marker; the model units a screen pixel covers.
using System.Drawing;

namespace Brimeto.Vce.Graphics
{
    public static class IBagControlExtensions
    {
        public static void IndependentMarker(this IBagControl bag, double x, double y, double z, GraphicMarkerTypes marker, Color color, string label, Color labelColor, int size)
            => bag.IndependentMarker(x, y, z, marker, label, labelColor);

        public static void IndependentMarker(this IBagControl bag, double x, double y, double z, GraphicMarkerTypes marker, Color color, string label, Color labelColor, int size, TextJustification justification)
            => bag.IndependentMarker(x, y, z, marker, label, labelColor);

        /// <summary>The model units a pixel covers: the stand-in's bags draw into no screen, at one unit a pixel.</summary>
        public static double ModelUnitsPerPixel(this IBagControl bag) => 1.0;

        public static void IndependentMarker(this IBagControl bag, double x, double y, double z, GraphicMarkerTypes marker, Color color, string label, Color labelColor, double size, TextJustification justification, int weight)
            => bag.IndependentMarker(x, y, z, marker, label, labelColor);
    }
}
