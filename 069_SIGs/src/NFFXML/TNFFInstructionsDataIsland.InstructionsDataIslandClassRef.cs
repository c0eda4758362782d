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
		public class InstructionsDataIslandClassRef : TNFFXMLDataIsland.DataIslandClassRef
		{
			/// <summary>
			/// Named apart from the inherited static Instance, which a field of the same name would
			/// hide.
			/// </summary>
			public static InstructionsDataIslandClassRef InstructionsInstance = new InstructionsDataIslandClassRef();

			public InstructionsDataIslandClassRef()
			{
				// The base constructor has already set the handle to TNFFXMLDataIsland. This
				// assignment must come after it to replace that value.
				FInstanceTypeHandle = typeof(TNFFInstructionsDataIsland).TypeHandle;
				// The parent is the shared base reference, not a new one.
				FClassParent = TNFFXMLDataIsland.DataIslandClassRef.Instance;
			}
		}
	}
}
