using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
	public partial class TDQMSpiralEty
	{
		/// <summary>
		/// Class reference of TDQMSpiralEty, registered in the entity class map by its entity type.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class SpiralEtyClassRef : TDQMEntityBase.EntityClassRef
		{
			public static SpiralEtyClassRef SpiralEtyInstance = new SpiralEtyClassRef();

			public SpiralEtyClassRef()
			{
				FInstanceTypeHandle = typeof(TDQMSpiralEty).TypeHandle;
				FClassParent = TDQMEntityBase.EntityClassRef.EntityInstance;
			}
		}
	}
}
