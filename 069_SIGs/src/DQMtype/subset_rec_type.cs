using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// A subset selection of points; point_incr is the step between the points taken.
	/// </summary>
	[TUnitName("DQMtype")]
	public struct subset_rec_type
	{
		public int point_incr;
	}
}
