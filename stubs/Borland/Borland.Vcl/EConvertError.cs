// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SysUtils unit): raised for text that is not a number.
using System;

namespace Borland.Vcl
{
    public class EConvertError : Exception
    {
        public EConvertError(string message) : base(message) { }
    }
}
