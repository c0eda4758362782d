// Stand-in for the Delphi for .NET runtime (Borland.Delphi): raised by an I/O check when a file routine failed.
using System;

namespace Borland.Delphi
{
    public class EInOutError : Exception
    {
        public EInOutError(string message, int errorCode) : base(message) { ErrorCode = errorCode; }
        public int ErrorCode { get; }
    }
}
