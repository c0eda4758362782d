// Stand-in for the Delphi for .NET runtime (Borland.Vcl, ShlObj unit): the Windows COM IShellFolder interface; only its first method, which the callers use, is declared.
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    [ComImport, Guid("000214E6-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellFolder
    {
        [PreserveSig]
        int ParseDisplayName(IntPtr hwnd, IntPtr pbc, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes);
    }
}
