using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace GarriVia
{
	public partial class TGarriVia
	{
		/// <summary>
		/// Class reference of TGarriVia.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class MetaClass : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				// Binds the reference to TGarriVia by type handle.
				FInstanceTypeHandle = typeof(TGarriVia).TypeHandle;
			}
		}
	}
}
