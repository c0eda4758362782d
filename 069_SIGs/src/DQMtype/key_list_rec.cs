using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// The quadtree keys found for an entity. Its declaration is not in this part; the units here
	/// only pass it on, so it has no fields.
	/// </summary>
	[TUnitName("DQMtype")]
	public struct key_list_rec
	{
	}
}
