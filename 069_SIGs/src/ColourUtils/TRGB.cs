using Borland.Delphi;

namespace ColourUtils
{
	/// <summary>
	/// A colour split into its red, green and blue parts, each 0..255.
	/// </summary>
	[TUnitName("ColourUtils")]
	public struct TRGB
	{
		public int R;
		public int G;
		public int B;
	}
}
