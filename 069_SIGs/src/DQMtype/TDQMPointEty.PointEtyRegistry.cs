using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
	public partial class TDQMPointEty
	{
		/// <summary>
		/// Class reference of TDQMPointEty, registered in the entity class map by its entity type.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class PointEtyRegistry : TDQMEntityBase.EntityClassRef
		{
			public static PointEtyRegistry PointEtyInstance = new PointEtyRegistry();

			/// <summary>
			/// The same class reference under the name the entity base unit uses.
			/// </summary>
			public static PointEtyRegistry aey = PointEtyInstance;

			public PointEtyRegistry()
			{
				FInstanceTypeHandle = typeof(TDQMPointEty).TypeHandle;
				FClassParent = TDQMEntityBase.EntityClassRef.EntityInstance;
			}
		}
	}
}
