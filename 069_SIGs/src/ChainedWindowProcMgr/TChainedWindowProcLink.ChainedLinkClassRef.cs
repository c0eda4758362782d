using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace ChainedWindowProcMgr
{
	public partial class TChainedWindowProcLink
	{
		/// <summary>
		/// Class reference of TChainedWindowProcLink.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ChainedLinkClassRef : ClassReference
		{
			/// <summary>
			/// Shared instance, created when this nested class is first used.
			/// </summary>
			public static ChainedLinkClassRef Instance = new ChainedLinkClassRef();

			public ChainedLinkClassRef()
			{
				// Binds this reference to TChainedWindowProcLink through its runtime type handle.
				FInstanceTypeHandle = typeof(TChainedWindowProcLink).TypeHandle;
			}
		}
	}
}
