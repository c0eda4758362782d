using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// The box a text occupies: corners (x1, y1) and (x2, y2), its centre (cx, cy) and the
	/// rotation about that centre.
	/// </summary>
	[TUnitName("DQMtype")]
	public struct text_size_rec
	{
		public double x1, y1, x2, y2;
		public double cx, cy;
		public double rotation;
	}
}
