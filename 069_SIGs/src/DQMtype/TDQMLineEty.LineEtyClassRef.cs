using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
	public partial class TDQMLineEty
	{
		/// <summary>
		/// Class reference of TDQMLineEty, registered in the entity class map by its entity type.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class LineEtyClassRef : TDQMEntityBase.EntityClassRef
		{
			public static LineEtyClassRef LineEtyInstance = new LineEtyClassRef();

			public LineEtyClassRef()
			{
				FInstanceTypeHandle = typeof(TDQMLineEty).TypeHandle;
				FClassParent = TDQMEntityBase.EntityClassRef.EntityInstance;
			}
		}
	}
}
