// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SysUtils unit): the silent exception Abort raises.
using System;

namespace Borland.Vcl
{
    public class EAbort : Exception
    {
        public EAbort(string message) : base(message) { }
    }
}
