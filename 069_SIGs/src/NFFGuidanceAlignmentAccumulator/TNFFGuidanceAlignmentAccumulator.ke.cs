using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NFFGuidanceAlignmentAccumulator
{
	public partial class TNFFGuidanceAlignmentAccumulator
	{
		/// <summary>
		/// Class reference of TNFFGuidanceAlignmentAccumulator.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ke : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static ke Instance = new ke();

			public ke()
			{
				// Binds the reference to TNFFGuidanceAlignmentAccumulator through its type handle.
				FInstanceTypeHandle = typeof(TNFFGuidanceAlignmentAccumulator).TypeHandle;
			}
		}
	}
}
