// Stand-in for Brimeto.Vce.Units.AreaParser of the host application's SDK: reads areas typed as a number and a unit.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class AreaParser
    {
        private readonly Area area;

        public AreaParser(Area area) { this.area = area; }

        /// <summary>The value in internal units: the number in the unit its suffix names (the display unit when none); a text with
        /// no number throws UnitsException.</summary>
        public double Parse(string text, NumericParseProperties properties)
            => area.Parse(text, AreaType.Display, AreaType.SquareMeter, out _, properties);
    }
}
