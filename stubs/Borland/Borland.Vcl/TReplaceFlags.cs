// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SysUtils unit): StringReplace options.
using System;

namespace Borland.Vcl
{
    [Flags]
    public enum TReplaceFlags : byte { rfReplaceAll = 1, rfIgnoreCase = 2 }
}
