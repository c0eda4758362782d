using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// The entity store of the TDQMArcEty entities: the same pattern as TDQMPointEtyList, reading
	/// and writing through GetArc and PutArc.
	/// </summary>
	[TUnitName("DQMtype")]
	public class TDQMArcEtyList : TDQMEntityList
	{
		[IndexerName("Arcs")]
		[Browsable(false)]
		public TDQMArcEty this[int Index]
		{
			get
			{
				TDQMArcEty Result = GetArc(Index);
				return Result;
			}
			set
			{
				PutArc(Index, value);
			}
		}

		public TDQMArcEtyList()
			: base()
		{
		}

		public TDQMArcEtyList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}
	}
}
