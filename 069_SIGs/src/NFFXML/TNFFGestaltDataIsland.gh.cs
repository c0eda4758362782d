using System;
using System.Runtime.InteropServices;

namespace NFFXML
{
	public partial class TNFFGestaltDataIsland
	{
		/// <summary>
		/// Class reference of TNFFGestaltDataIsland, registered with the data island manager.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class gh : TNFFXMLDataIsland.DataIslandClassRef
		{
			public static gh ahn = new gh();

			public gh()
			{
				FInstanceTypeHandle = typeof(TNFFGestaltDataIsland).TypeHandle;
				FClassParent = TNFFXMLDataIsland.DataIslandClassRef.Instance;
			}
		}
	}
}
