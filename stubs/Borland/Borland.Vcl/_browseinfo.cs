// Stand-in for the Delphi for .NET runtime (Borland.Vcl, ShlObj unit): the Win32 BROWSEINFO structure, laid out as the Windows API declares it.
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct _browseinfo
    {
        public IntPtr hwndOwner;
        public IntPtr pidlRoot;
        public IntPtr pszDisplayName;
        public string lpszTitle;
        public uint ulFlags;
        public BFFCALLBACK lpfn;
        public IntPtr lParam;
        public int iImage;
    }
}
