// Stand-in for Brimeto.Vce.Alignment.CrackModel.CracksColorSetting of the host application's SDK: the colour and visibility of the cracks of one width band.
using System.Drawing;

namespace Brimeto.Vce.Alignment.CrackModel
{
    public class CracksColorSetting
    {
        public CracksColorSetting(double widthS, double widthE, Color color, bool visible)
        {
            WidthS = widthS;
            WidthE = widthE;
            Color = color;
            Visible = visible;
        }

        /// <summary>The band's widths, from WidthS up to (not including) WidthE, in millimetres.</summary>
        public double WidthS { get; }
        public double WidthE { get; }
        public Color Color { get; }
        public bool Visible { get; }

        public bool Contains(double width) => width >= WidthS && width < WidthE;
    }
}
