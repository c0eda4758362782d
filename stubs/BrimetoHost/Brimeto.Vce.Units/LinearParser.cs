// Stand-in for Brimeto.Vce.Units.LinearParser of the host application's SDK: reads linears typed as a number and a unit.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class LinearParser
    {
        private readonly Linear linear;

        public LinearParser(Linear linear) { this.linear = linear; }

        /// <summary>The value in internal units: the number in the unit its suffix names (the display unit when none); a text with
        /// no number throws UnitsException.</summary>
        public double Parse(string text, NumericParseProperties properties)
            => linear.Parse(text, LinearType.Display, LinearType.Meter, out _, properties);
    }
}
