using System;
using System.Runtime.InteropServices;

namespace NFFXML
{
	public partial class TNFFInstructionsDataIsland
	{
		/// <summary>
		/// Class reference of TNFFInstructionsDataIsland, registered with the data island manager.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class gi : TNFFXMLDataIsland.DataIslandClassRef
		{
			public static gi aho = new gi();

			public gi()
			{
				FInstanceTypeHandle = typeof(TNFFInstructionsDataIsland).TypeHandle;
				FClassParent = TNFFXMLDataIsland.DataIslandClassRef.Instance;
			}
		}
	}
}
