// The other half of the partial CracksDwgWriter: the texts of the
// crack and damage-area labels, their unit names and number formats. The texts are plain choices.
namespace GARTEBEX.Data.Converter.CrackDWG {
	public partial class CracksDwgWriter {
		// Crack labels: "<prefix><name>" and "W=<width>mm L=<length><unit>".
		private const string kPrefixCrackMask = "Crack ";
		private const string kWidthLabel = "W=";
		private const string kLengthAreaSeparatorLabel = "mm L=";
		private const string kLengthCrackFormat = "0.00";
		private const string kMetersLabel = "m";
		private const string kFeetLabel = "ft";
		private const string kInchesLabel = "in";

		// Damage-area labels: "A=<area> L=<perimeter><unit>".
		private const string kPrefixDamageMask = "A=";
		private const string kLengthLabel = " L=";
		private const string kLengthDamageFormat = "0.00";
		private const string kMetersAreaLabel = "m";
		private const string kFeetAreaLabel = "ft";
		private const string kInchesAreaLabel = "in";
	}
}
