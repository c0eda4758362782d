using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// The entity store of the TDQMTextEty entities: the same pattern as TDQMPointEtyList, reading
	/// and writing through GetText and PutText.
	/// </summary>
	[TUnitName("DQMtype")]
	public class TDQMTextEtyList : TDQMEntityList
	{
		[IndexerName("Texts")]
		[Browsable(false)]
		public TDQMTextEty this[int Index]
		{
			get
			{
				TDQMTextEty Result = GetText(Index);
				return Result;
			}
			set
			{
				PutText(Index, value);
			}
		}

		public TDQMTextEtyList()
			: base()
		{
		}

		public TDQMTextEtyList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}
	}
}
