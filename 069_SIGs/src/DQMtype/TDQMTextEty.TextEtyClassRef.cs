using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
	public partial class TDQMTextEty
	{
		/// <summary>
		/// Class reference of TDQMTextEty, registered in the entity class map by its entity type.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class TextEtyClassRef : TDQMEntityBase.EntityClassRef
		{
			public static TextEtyClassRef TextEtyInstance = new TextEtyClassRef();

			public TextEtyClassRef()
			{
				FInstanceTypeHandle = typeof(TDQMTextEty).TypeHandle;
				FClassParent = TDQMEntityBase.EntityClassRef.EntityInstance;
			}
		}
	}
}
