using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NFFXML
{
	public abstract partial class TNFFXMLDataIsland
	{
		/// <summary>
		/// Class reference of TNFFXMLDataIsland.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class DataIslandClassRef : ClassReference
		{
			/// <summary>
			/// Shared instance. Derived references name it as their parent.
			/// </summary>
			public static DataIslandClassRef Instance = new DataIslandClassRef();

			public DataIslandClassRef()
			{
				// Every derived reference runs this constructor first, then replaces this handle.
				FInstanceTypeHandle = typeof(TNFFXMLDataIsland).TypeHandle;
			}
		}
	}
}
