using Borland.Delphi;

namespace PlotType
{
	/// <summary>
	/// Record of the PlotType unit. Its declaration is not in this part; the units here only
	/// store and pass it whole, so it has no fields.
	/// </summary>
	[TUnitName("PlotType")]
	public struct ba_coord_rec
	{
	}
}
