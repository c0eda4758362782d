// Stand-in for Brimeto.Vce.Graphics.BrimetoColorCodeValues of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>Colours whose alpha part is a code (By layer, By block, not applicable, custom colours) rather than an opacity.</summary>
    public static class BrimetoColorCodeValues
    {
        /// <summary>An opaque colour, or one of the coded colours By layer, By block and not applicable, comes back as it is;
        /// another coded colour comes back as the custom colour it stands for, or, when none of the list is it, as itself
        /// if keepUnknownCodes, else as Color.Empty.</summary>
        public static Color HandleAlphaCodesForCustomColorList(Color color, IEnumerable<ICustomColorItem> customColors, bool keepUnknownCodes)
        {
            if (color.A == 255) return color;
            int argb = color.ToArgb();
            if (argb == ByLayer.Color.ToArgb() || argb == ByBlock.Color.ToArgb() || argb == NotApplicable.Color.ToArgb()) return color;
            var custom = customColors?.FirstOrDefault(c => c.Color.ToArgb() == argb);
            if (custom != null) return custom.Color;
            return keepUnknownCodes ? color : Color.Empty;
        }
    }
}
