// Stand-in for Brimeto.Vce.Graphics.IQueryTextMetrics of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>Measures text for drawing.</summary>
    public interface IQueryTextMetrics
    {
        System.Drawing.SizeF Measure(string text, double height);

        /// <summary>The length of a one-line text of that height, width factor, font and style.</summary>
        double StringLength(double height, double widthFactor, bool bold, bool italic, bool underline, string typeface, string text, bool vertical);
    }
}
