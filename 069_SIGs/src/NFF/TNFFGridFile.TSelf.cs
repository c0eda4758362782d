using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NFF
{
	public abstract partial class TNFFGridFile
	{
		/// <summary>
		/// Class reference of TNFFGridFile.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class TSelf : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static TSelf Instance = new TSelf();

			public TSelf()
			{
				// Refers to the abstract TNFFGridFile by handle alone.
				FInstanceTypeHandle = typeof(TNFFGridFile).TypeHandle;
			}
		}
	}
}
