/*
 * Owns a process-wide TObjectList of window-procedure links. The static constructor first queues
 * Finalization with the runtime and then creates the list, which Finalization frees.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace ChainedWindowProcMgr.Units
{
	public sealed class ChainedWindowProcMgr
	{
		private sealed class WindowProcLinkHolder
		{
			private TChainedWindowProcLink link;
		}
		internal static TObjectList WindowProcLinks;
		static ChainedWindowProcMgr()
		{
			Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
			InitializeWindowProcLinks();
		}
		public static void Finalization()
		{
			((TList)WindowProcLinks).Free();
		}
		public static void InitializeWindowProcLinks()
		{
			// Passing true makes the list own its items, so freeing it in Finalization also frees
			// every link still held.
			WindowProcLinks = new TObjectList(true);
		}
	}
}
