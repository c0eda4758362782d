using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// A point defining a curve: either a database point (num) or free coordinates (x, y), as
	/// pt_type says.
	/// </summary>
	[TUnitName("DQMtype")]
	public struct curve_defn_pt
	{
		public curve_pt_types pt_type;
		public TDQMPointEty num;
		public double x;
		public double y;
	}
}
