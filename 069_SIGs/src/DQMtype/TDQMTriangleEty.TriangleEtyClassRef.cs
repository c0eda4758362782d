using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// A triangle entity of the DQM model. Its declaration is not in this part; it holds only what the units here use.
	/// </summary>
	[TUnitName("DQMtype")]
	public partial class TDQMTriangleEty : TDQMEntityBase
	{
		protected internal override entity_type GetEntityType()
		{
			return entity_type.triangle_ety;
		}

		/// <summary>
		/// Class reference of TDQMTriangleEty, registered in the entity class map by its entity type.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class TriangleEtyClassRef : TDQMEntityBase.EntityClassRef
		{
			public static TriangleEtyClassRef TriangleEtyInstance = new TriangleEtyClassRef();

			public TriangleEtyClassRef()
			{
				FInstanceTypeHandle = typeof(TDQMTriangleEty).TypeHandle;
				FClassParent = TDQMEntityBase.EntityClassRef.EntityInstance;
			}
		}
	}
}
