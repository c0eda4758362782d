using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// The entity store of the TDQMRayEty entities: the same pattern as TDQMPointEtyList, reading
	/// and writing through GetRay and PutRay.
	/// </summary>
	[TUnitName("DQMtype")]
	public class TDQMRayEtyList : TDQMEntityList
	{
		[IndexerName("Rays")]
		[Browsable(false)]
		public TDQMRayEty this[int Index]
		{
			get
			{
				TDQMRayEty Result = GetRay(Index);
				return Result;
			}
			set
			{
				PutRay(Index, value);
			}
		}

		public TDQMRayEtyList()
			: base()
		{
		}

		public TDQMRayEtyList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}
	}
}
