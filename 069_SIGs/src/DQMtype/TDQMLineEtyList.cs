using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// The entity store of the TDQMLineEty entities: the same pattern as TDQMPointEtyList, reading
	/// and writing through GetLine and PutLine.
	/// </summary>
	[TUnitName("DQMtype")]
	public class TDQMLineEtyList : TDQMEntityList
	{
		[IndexerName("Lines")]
		[Browsable(false)]
		public TDQMLineEty this[int Index]
		{
			get
			{
				TDQMLineEty Result = GetLine(Index);
				return Result;
			}
			set
			{
				PutLine(Index, value);
			}
		}

		public TDQMLineEtyList()
			: base()
		{
		}

		public TDQMLineEtyList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}
	}
}
