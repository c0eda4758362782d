using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DXFFileClass
{
	public partial class TDXFStyle
	{
		/// <summary>
		/// Class reference of TDXFStyle.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class DXFStyleRef : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static DXFStyleRef Instance = new DXFStyleRef();

			public DXFStyleRef()
			{
				// Binds the reference to TDXFStyle by type handle.
				FInstanceTypeHandle = typeof(TDXFStyle).TypeHandle;
			}
		}
	}
}
