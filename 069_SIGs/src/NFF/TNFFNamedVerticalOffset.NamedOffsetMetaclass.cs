using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NFF
{
	public partial class TNFFNamedVerticalOffset
	{
		/// <summary>
		/// Class reference of TNFFNamedVerticalOffset.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class NamedOffsetMetaclass : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static NamedOffsetMetaclass Instance = new NamedOffsetMetaclass();

			public NamedOffsetMetaclass()
			{
				// Binds the reference to TNFFNamedVerticalOffset by its type handle.
				FInstanceTypeHandle = typeof(TNFFNamedVerticalOffset).TypeHandle;
			}
		}
	}
}
