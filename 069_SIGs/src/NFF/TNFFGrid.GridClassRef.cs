using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NFF
{
	public partial class TNFFGrid
	{
		/// <summary>
		/// Class reference of TNFFGrid.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class GridClassRef : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static GridClassRef Instance = new GridClassRef();

			public GridClassRef()
			{
				// Binds the reference to TNFFGrid by type handle.
				FInstanceTypeHandle = typeof(TNFFGrid).TypeHandle;
			}
		}
	}
}
