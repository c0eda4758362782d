// Stand-in for Brimeto.Vce.Graphics.BrimetoColor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>Names of colours as the host shows them.</summary>
    public static class BrimetoColor
    {
        /// <summary>The colour's name: its known name (By layer, By block, Not applicable, or a named colour), else its red, green and blue parts.</summary>
        public static string GetName(Color color)
        {
            int argb = color.ToArgb();
            if (argb == ByLayer.Color.ToArgb()) return "ByLayer";
            if (argb == ByBlock.Color.ToArgb()) return "ByBlock";
            if (argb == NotApplicable.Color.ToArgb()) return "N/A";
            if (color.IsNamedColor) return color.Name;
            var known = typeof(Color).GetProperties().Where(p => p.PropertyType == typeof(Color))
                .Select(p => (Color)p.GetValue(null)).FirstOrDefault(c => c.A == 255 && c.ToArgb() == argb);
            if (!known.IsEmpty) return known.Name;
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", color.R, color.G, color.B);
        }

        /// <summary>The named colour of the same red, green, blue and alpha, where there is one; else the colour itself.</summary>
        public static Color GetKnownColor(Color color)
        {
            int argb = color.ToArgb();
            var known = typeof(Color).GetProperties().Where(p => p.PropertyType == typeof(Color))
                .Select(p => (Color)p.GetValue(null)).FirstOrDefault(c => c.ToArgb() == argb && c != Color.Transparent);
            return known.IsEmpty ? color : known;
        }
    }
}
