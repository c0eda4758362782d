using System.Collections.Generic;
using StandardContents.CreateContents;
using StandardContents.Data.ShapedSteel;
using StandardContents.UserControls.ShapedSteel;

namespace StandardContents
{
    /// <summary>
    /// Dialog defaults kept for the session: the last kind chosen, the scale, the explode flag and
    /// the sizes typed per kind.
    /// </summary>
    public class WindowSettings
    {
        public ShapedSteelType ShapedSteelType { get; set; } = ShapedSteelType.EqualAngel;

        public ScaleType ScaleType { get; set; } = ScaleType.DesignatedScale;

        public double ScaleValue { get; set; } = 1.0;

        public bool IsExplode { get; set; }

        /// <summary>Typed sizes of each kind's panel (its ItemsSourceList).</summary>
        public Dictionary<ShapedSteelType, InputedValues> InputedValues { get; } = new Dictionary<ShapedSteelType, InputedValues>();
    }
}
