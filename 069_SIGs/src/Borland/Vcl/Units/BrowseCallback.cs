using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Folder-browser callback of the FileCtrl unit: when the dialog has initialised, it selects
	/// the starting directory given to the constructor.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.FileCtrl")]
	internal sealed class BrowseCallback
	{
		private const uint BFFM_INITIALIZED = 1;
		private const uint BFFM_SETSELECTIONW = 0x0400 + 103;

		private readonly string initialDirectory;

		public BrowseCallback(string InitialDirectory)
		{
			initialDirectory = InitialDirectory;
		}

		[DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW")]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, string lParam);

		/// <summary>
		/// Called once the dialog has closed; the callback holds nothing that needs releasing.
		/// </summary>
		public void Release()
		{
		}

		public int Callback(IntPtr Wnd, uint uMsg, IntPtr lParam, IntPtr lpData)
		{
			if (uMsg == BFFM_INITIALIZED && !string.IsNullOrEmpty(initialDirectory))
				SendMessage(Wnd, BFFM_SETSELECTIONW, new IntPtr(1), initialDirectory);
			return 0;
		}
	}
}
