// Stand-in for Brimeto.Vce.Graphics.FixedWidthTextMetrics of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>Text measured as a fixed-width font: each character 0.6 of the height wide.</summary>
    public class FixedWidthTextMetrics : IQueryTextMetrics
    {
        public System.Drawing.SizeF Measure(string text, double height) => new System.Drawing.SizeF((float)((text ?? string.Empty).Length * 0.6 * height), (float)height);

        /// <summary>Each character 0.6 of the height wide times the width factor (bold 10% wider); a vertical text is one height a character.</summary>
        public double StringLength(double height, double widthFactor, bool bold, bool italic, bool underline, string typeface, string text, bool vertical)
            => (text ?? string.Empty).Length * height * (vertical ? 1.0 : 0.6 * widthFactor * (bold ? 1.1 : 1.0));
    }
}
