using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
	public partial class TDQMCurveEty
	{
		/// <summary>
		/// Class reference of TDQMCurveEty, registered in the entity class map by its entity type.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class CurveEtyClassRef : TDQMEntityBase.EntityClassRef
		{
			public static CurveEtyClassRef CurveEtyInstance = new CurveEtyClassRef();

			public CurveEtyClassRef()
			{
				FInstanceTypeHandle = typeof(TDQMCurveEty).TypeHandle;
				FClassParent = TDQMEntityBase.EntityClassRef.EntityInstance;
			}
		}
	}
}
