// Stand-in for the Delphi for .NET runtime (Borland.Delphi, SysUtils unit): raised for text that is not a number.
using System;

namespace Borland.Delphi
{
    public class EConvertError : Exception
    {
        public EConvertError(string message) : base(message) { }
    }
}
