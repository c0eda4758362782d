using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NFFTINAccumulator
{
	public partial class TNFFTriangleAccumulator
	{
		/// <summary>
		/// Class reference of TNFFTriangleAccumulator.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class TriangleAccumulatorRef : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static TriangleAccumulatorRef Instance = new TriangleAccumulatorRef();

			public TriangleAccumulatorRef()
			{
				// Binds the reference to TNFFTriangleAccumulator through its type handle.
				FInstanceTypeHandle = typeof(TNFFTriangleAccumulator).TypeHandle;
			}
		}
	}
}
