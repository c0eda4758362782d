using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// The entity store of the TDQMTriangleEty entities: the same pattern as TDQMPointEtyList, reading
	/// and writing through GetTri and PutTri.
	/// </summary>
	[TUnitName("DQMtype")]
	public class TDQMTriEtyList : TDQMEntityList
	{
		[IndexerName("Triangles")]
		[Browsable(false)]
		public TDQMTriangleEty this[int Index]
		{
			get
			{
				TDQMTriangleEty Result = GetTri(Index);
				return Result;
			}
			set
			{
				PutTri(Index, value);
			}
		}

		public TDQMTriEtyList()
			: base()
		{
		}

		public TDQMTriEtyList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}
	}
}
