using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// The key lists still waiting to be resolved once every entity is loaded, one per entity
	/// and purpose. The lists are owned and freed with this list.
	/// </summary>
	[TUnitName("DQMtype")]
	public class TDQMEntityKeyListList : Borland.Vcl.TObjectList
	{
		public TDQMEntityKeyListList()
			: base(true)
		{
		}

		public TDQMEntityKeyList this[int Index]
		{
			get { return Get(Index) as TDQMEntityKeyList; }
		}

		/// <summary>
		/// Adds an empty key list for the entity and purpose and returns it for filling.
		/// </summary>
		public TDQMEntityKeyList AddNew(TDQMEntityBase AReference, TEntityKeyListPurpose APurpose)
		{
			TDQMEntityKeyList Result = new TDQMEntityKeyList(AReference, APurpose);
			Add(Result);
			return Result;
		}
	}
}
