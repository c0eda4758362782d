using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NFFLineworkAccumulator
{
	public partial class TNFFLineworkAccumulator
	{
		/// <summary>
		/// Class reference of TNFFLineworkAccumulator.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ObjectClassRef : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static ObjectClassRef Instance = new ObjectClassRef();

			public ObjectClassRef()
			{
				// Binds the reference to TNFFLineworkAccumulator through its type handle.
				FInstanceTypeHandle = typeof(TNFFLineworkAccumulator).TypeHandle;
			}
		}
	}
}
