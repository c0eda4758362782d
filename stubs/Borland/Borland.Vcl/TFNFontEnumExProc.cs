// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Windows unit): the Win32 font enumeration callback (FONTENUMPROC), laid out as the Windows API declares it.
using System;

namespace Borland.Vcl
{
    public delegate int TFNFontEnumExProc([System.Runtime.InteropServices.In] ref tagENUMLOGFONTEX elfe, [System.Runtime.InteropServices.In] ref tagNEWTEXTMETRIC ntm, uint FontType, IntPtr lParam);
}
