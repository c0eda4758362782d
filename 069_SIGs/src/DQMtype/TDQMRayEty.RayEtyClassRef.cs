using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// A ray entity of the DQM model. Its declaration is not in this part; it holds only what the units here use.
	/// </summary>
	[TUnitName("DQMtype")]
	public partial class TDQMRayEty : TDQMEntityBase
	{
		protected internal override entity_type GetEntityType()
		{
			return entity_type.ray_ety;
		}

		/// <summary>
		/// Class reference of TDQMRayEty, registered in the entity class map by its entity type.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class RayEtyClassRef : TDQMEntityBase.EntityClassRef
		{
			public static RayEtyClassRef RayEtyInstance = new RayEtyClassRef();

			public RayEtyClassRef()
			{
				FInstanceTypeHandle = typeof(TDQMRayEty).TypeHandle;
				FClassParent = TDQMEntityBase.EntityClassRef.EntityInstance;
			}
		}
	}
}
