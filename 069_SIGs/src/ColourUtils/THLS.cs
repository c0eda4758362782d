using Borland.Delphi;

namespace ColourUtils
{
	/// <summary>
	/// A colour as hue, lightness and saturation, each scaled to 0..255.
	/// </summary>
	[TUnitName("ColourUtils")]
	public struct THLS
	{
		public int H;
		public int L;
		public int S;
	}
}
