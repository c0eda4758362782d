using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NFFXML
{
	public partial class TNFFXMLDataIslandManager
	{
		/// <summary>
		/// Class reference of TNFFXMLDataIslandManager.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ManagerClassRef : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static ManagerClassRef Instance = new ManagerClassRef();

			public ManagerClassRef()
			{
				// Binds the reference to TNFFXMLDataIslandManager through its type handle.
				FInstanceTypeHandle = typeof(TNFFXMLDataIslandManager).TypeHandle;
			}
		}
	}
}
