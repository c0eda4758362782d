using System;
using System.Runtime.InteropServices;

namespace GARTEBEX.WordReportEngine
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Unicode binds the wide-character entry point; a null argument matches any class or any
        /// title.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Marshals the 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
