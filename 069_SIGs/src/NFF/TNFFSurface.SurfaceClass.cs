using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NFF
{
	public partial class TNFFSurface
	{
		/// <summary>
		/// Class reference of TNFFSurface.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class SurfaceClass : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static SurfaceClass Instance = new SurfaceClass();

			public SurfaceClass()
			{
				// Binds the reference to TNFFSurface by type handle.
				FInstanceTypeHandle = typeof(TNFFSurface).TypeHandle;
			}
		}
	}
}
