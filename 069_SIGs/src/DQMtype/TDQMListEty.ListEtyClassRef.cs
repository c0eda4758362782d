using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// A list entity of the DQM model, grouping other entities. Its declaration is not in this part; it holds only what the units here use.
	/// </summary>
	[TUnitName("DQMtype")]
	public partial class TDQMListEty : TDQMEntityBase
	{
		protected internal override entity_type GetEntityType()
		{
			return entity_type.list_ety;
		}

		/// <summary>
		/// Class reference of TDQMListEty, registered in the entity class map by its entity type.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ListEtyClassRef : TDQMEntityBase.EntityClassRef
		{
			public static ListEtyClassRef ListEtyInstance = new ListEtyClassRef();

			public ListEtyClassRef()
			{
				FInstanceTypeHandle = typeof(TDQMListEty).TypeHandle;
				FClassParent = TDQMEntityBase.EntityClassRef.EntityInstance;
			}
		}
	}
}
