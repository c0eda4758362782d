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
		public class GestaltDataIslandClassRef : TNFFXMLDataIsland.DataIslandClassRef
		{
			public static GestaltDataIslandClassRef GestaltInstance = new GestaltDataIslandClassRef();

			public GestaltDataIslandClassRef()
			{
				FInstanceTypeHandle = typeof(TNFFGestaltDataIsland).TypeHandle;
				FClassParent = TNFFXMLDataIsland.DataIslandClassRef.Instance;
			}
		}
	}
}
