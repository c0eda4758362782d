/*
 * Polyline style that adds a line color, a line style string and three double pen measures to the
 * base id and name.
 */
using System.Drawing;

namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public class StylePolyLineModel : StyleModel
    {
        public Color LineColor { get; set; }
        public string LineStyle { get; set; }
        public double PenLength { get; set; }
        public double PenWidth { get; set; }
        public double PenThickness { get; set; }
    }
}
