/*
 * Layer settings with separate pen, brush, line and text colors, contour and line style strings,
 * pen sizes, a text specification, and fill style, transparency, color and bitmap. Here Frozen is
 * its own stored flag, with no visibility property to derive it from.
 */
using System.Drawing;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Layer
{
    public class LayerModel10
    {
        public string Name { get; set; } = "default";
        public bool Frozen { get; set; }
        public bool Invalid { get; set; }
        public Color ColorPen { get; set; } = Color.Black;
        public Color ColorBrush { get; set; } = Color.Black;
        public Color ColorLine { get; set; } = Color.Black;
        public Color ColorText { get; set; } = Color.Black;
        public string Contour { get; set; } = "*****";
        public string LineStyle { get; set; } = "<Solid Line>";
        public double PenLength { get; set; } = 1.0;
        public double PenThickness { get; set; } = 0.001;
        public double PenWidth { get; set; } = 1;
        /// <summary>
        /// Null unless assigned; whether it is used is held separately in UseTextSpecification.
        /// </summary>
        public TextSpecification TextSpecification { get; set; }
        public bool UseTextSpecification { get; set; }
        public LayerFillStyle LayerFillStyle { get; set; }
        public int FillTransparencyPercent { get; set; }
        public Color FillColor { get; set; } = Color.PaleGreen;
        public string FillBitmapName { get; set; } = string.Empty;
    }
}
