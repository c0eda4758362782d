// Stand-in for the host SDK's interval of a colour line (Brimeto.Vce.Data.MobileMapping.Visualization): values from
// MinValue up to MaxValue get the colour (NaN bounds: values not known).
using System.Drawing;

namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public class ColorInterval
    {
        public ColorInterval(double minValue, double maxValue, Color color)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Color = color;
        }

        public double MinValue { get; }
        public double MaxValue { get; }
        public Color Color { get; }
    }
}
