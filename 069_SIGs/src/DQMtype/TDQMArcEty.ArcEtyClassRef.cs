using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
	public partial class TDQMArcEty
	{
		/// <summary>
		/// Class reference of TDQMArcEty, registered in the entity class map by its entity type.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ArcEtyClassRef : TDQMEntityBase.EntityClassRef
		{
			public static ArcEtyClassRef ArcEtyInstance = new ArcEtyClassRef();

			public ArcEtyClassRef()
			{
				FInstanceTypeHandle = typeof(TDQMArcEty).TypeHandle;
				FClassParent = TDQMEntityBase.EntityClassRef.EntityInstance;
			}
		}
	}
}
