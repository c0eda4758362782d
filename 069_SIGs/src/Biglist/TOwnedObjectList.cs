using Borland.Delphi;
using Borland.Vcl;

namespace Biglist
{
	/// <summary>
	/// A Biglist object list that owns its items: an item deleted from the list, or replaced in
	/// it, is freed.
	/// </summary>
	[TUnitName("Biglist")]
	public class TOwnedObjectList : TObjectList
	{
		protected override void Notify(object Ptr, TListNotification Action)
		{
			if (Action == TListNotification.lnDeleted)
				TObjectHelper.Free(Ptr);
			base.Notify(Ptr, Action);
		}
	}
}
