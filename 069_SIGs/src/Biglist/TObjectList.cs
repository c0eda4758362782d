using Borland.Delphi;

namespace Biglist
{
	/// <summary>
	/// The Biglist unit's object list: an indexed list of object references that does not own
	/// them.
	/// </summary>
	[TUnitName("Biglist")]
	public class TObjectList : Borland.Vcl.TList
	{
	}
}
