using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// The entity store of the TDQMListEty entities: the same pattern as TDQMPointEtyList, reading
	/// and writing through GetList and PutList.
	/// </summary>
	[TUnitName("DQMtype")]
	public class TDQMListEtyList : TDQMEntityList
	{
		[IndexerName("Lists")]
		[Browsable(false)]
		public TDQMListEty this[int Index]
		{
			get
			{
				TDQMListEty Result = GetList(Index);
				return Result;
			}
			set
			{
				PutList(Index, value);
			}
		}

		public TDQMListEtyList()
			: base()
		{
		}

		public TDQMListEtyList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}
	}
}
