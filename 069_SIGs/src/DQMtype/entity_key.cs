using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// Names an entity by its kind and its index among the entities of that kind.
	/// </summary>
	[TUnitName("DQMtype")]
	public struct entity_key
	{
		public entity_type what;
		public int index;
	}
}
