using Borland.Delphi;

namespace Biglist
{
	/// <summary>
	/// The Biglist unit's object list: an indexed list of object references that does not own
	/// them, read and written through get_Items and set_Items.
	/// </summary>
	[TUnitName("Biglist")]
	public class TObjectList : Borland.Vcl.TList
	{
		public object get_Items(int Index)
		{
			return Get(Index);
		}

		public void set_Items(int Index, object Value)
		{
			Put(Index, Value);
		}
	}
}
