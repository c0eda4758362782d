// Stand-in for the Delphi for .NET runtime (Borland.Vcl, ComObj unit): a COM call failure with its HRESULT.
using System;

namespace Borland.Vcl
{
    public class EOleSysError : Exception
    {
        public EOleSysError(string message, int errorCode) : base(message) { ErrorCode = errorCode; }
        public int ErrorCode { get; }
    }
}
