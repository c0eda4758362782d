using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace mapctrls
{
	/// <summary>
	/// The paint box a map view is drawn on. Its declaration is not in this part; it holds only
	/// what the compiled units use.
	/// </summary>
	[TUnitName("mapctrls")]
	public partial class TMapSurface : Borland.Vcl.TPaintBox
	{
		public TMapSurface(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		/// <summary>
		/// Class reference of TMapSurface, registered as a component.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ClassRef : ClassReference
		{
			public static ClassRef instance = new ClassRef();

			public ClassRef()
			{
				FInstanceTypeHandle = typeof(TMapSurface).TypeHandle;
			}
		}
	}
}
