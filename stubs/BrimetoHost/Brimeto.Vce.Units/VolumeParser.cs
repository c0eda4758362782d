// Stand-in for Brimeto.Vce.Units.VolumeParser of the host application's SDK: reads volumes typed as a number and a unit.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class VolumeParser
    {
        private readonly Volume volume;

        public VolumeParser(Volume volume) { this.volume = volume; }

        /// <summary>The volume in cubic metres: the number in the unit its suffix names (the display unit when none); a text with
        /// no number throws UnitsException.</summary>
        public double Parse(string text, NumericParseProperties properties)
            => volume.Parse(text, VolumeType.Display, VolumeType.Meter, out _, properties);
    }
}
