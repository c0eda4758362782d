using Borland.Delphi;

namespace Pas_DECL
{
	/// <summary>
	/// The coordinate a point value is read or set along.
	/// </summary>
	[TUnitName("Pas_DECL")]
	public enum axis_var_type : byte
	{
		east_,
		north_,
		height_,
		chainage_,
		offset_
	}
}
