using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// The entity store of the TDQMCurveEty entities: the same pattern as TDQMPointEtyList, reading
	/// and writing through GetCurve and PutCurve.
	/// </summary>
	[TUnitName("DQMtype")]
	public class TDQMCurveEtyList : TDQMEntityList
	{
		[IndexerName("Curves")]
		[Browsable(false)]
		public TDQMCurveEty this[int Index]
		{
			get
			{
				TDQMCurveEty Result = GetCurve(Index);
				return Result;
			}
			set
			{
				PutCurve(Index, value);
			}
		}

		public TDQMCurveEtyList()
			: base()
		{
		}

		public TDQMCurveEtyList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}
	}
}
